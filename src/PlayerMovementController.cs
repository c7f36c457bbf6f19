/*
 * Drives the player from one CurrentState, which Update reads every frame to set gravity and
 * ForwardSpeed and call one per-state method. Those methods pick an animation and sometimes a
 * RunSpeed from the Vertical and Horizontal axes. Most also turn the player with the horizontal
 * axis, build a move vector in local space, subtract gravity from its y and pass it to the
 * CharacterController. Other scripts change state through the static PMC set in Start. LightAttack
 * clears AttackAnimationCheck, which halts the whole state switch, until a chain of Invokes spawns
 * the effect and sets it back 2.5 s later.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class PlayerMovementController : MonoBehaviour
{
    public float speed;
    [SerializeField]

    public CharacterController charController;
    /// <summary>
    /// Cached in Start, but only ClimbingEdgeFun and LightAttack use it; the other methods call
    /// GetComponent&lt;Animation&gt;() each time.
    /// </summary>
    public Animation anim;

    bool forward, backward, right, left;
    /// <summary>
    /// Other scripts write this through PMC; Update then overwrites gravity and ForwardSpeed from
    /// it each frame, so inspector values for those two never last.
    /// </summary>
    public PlayerAnimationState CurrentState;

    public GameObject LightAttackPrefab;
    public GameObject InsObj;
    public AudioSource Run;
    public AudioSource Swim;

    /// <summary>
    /// Each state sets its own value: 6 on the ground and flying up, 2 climbing and swimming, 20
    /// flying forward and in the plane; DeathState leaves it as it was.
    /// </summary>
    [SerializeField] public float ForwardSpeed = 2f;
    /// <summary>
    /// No state changes this, so moving backward runs at 3 in every state that reads it, while
    /// forward speed varies.
    /// </summary>
    public float BackwardSpeed =3f;
    public float JumpForce =2f;
    /// <summary>
    /// ForwardDirection persists between frames and across state changes; every moving state except
    /// ground rebuilds it each frame before moving.
    /// </summary>
    [SerializeField]
    public Vector3 ForwardDirection = Vector3.zero;
    [SerializeField] public float gravity = 9.81f;

    /// <summary>
    /// Updated only on frames with forward or backward input, so after a state change the previous
    /// speed holds until such input picks a new one.
    /// </summary>
    public float RunSpeed = 5f;

    /// <summary>
    /// While false, Update skips the whole switch, so no state moves, falls or changes animation.
    /// </summary>
    public bool AttackAnimationCheck = true;

    public static PlayerMovementController PMC { get; set; }
    // Use this for initialization
    void Start()
    {
        // Static handle read by PlayerCollisionDetection and PlayerControllerScript; null until
        // this Start runs.
        PMC = this;
        charController = GetComponent<CharacterController>();
        anim = GetComponent<Animation>();
        CurrentState = PlayerAnimationState.GroundState;
        AttackAnimationCheck = true;

        // Replaces any inspector value with the Resources asset named Light.
        LightAttackPrefab = Resources.Load("Light") as GameObject;
    }


    void Update()
    {

        if (AttackAnimationCheck == true)
        {
            // A state with no case here does nothing each frame.
            switch (CurrentState)
            {
                case PlayerAnimationState.GroundState:
                    // Example at 60 fps with RunSpeed 6: a full forward input moves 1 × 1/60 × 6 =
                    // 0.1 units per frame.
                    gravity = 9.81f;
                    ForwardSpeed = 6f;
                    GroundStateFun();
                    break;

                case PlayerAnimationState.ClimbingState:
                    gravity = 0f;
                    ForwardSpeed = 2;
                    ClimbStateFun();
                    break;

                case PlayerAnimationState.FlyingUpState:
                    gravity = 0f;
                    ForwardSpeed = 6f;
                    FlyingUpFun();
                    break;

                case PlayerAnimationState.SwimState:
                    gravity = 0f;
                    ForwardSpeed =2f;
                    SwimStateFun();
                    break;

                case PlayerAnimationState.FlyingForwardState:
                    gravity = 0f;
                    ForwardSpeed = 20f;
                    FlyingForwardFun();
                    break;

                case PlayerAnimationState.ClimbFinalState:
                     gravity = 0f;
                    ForwardSpeed = 2;
                    // Runs every frame while in this state; ChangeState is invoked only when none is
                    // pending, so one call moves the state back to ground.
                    ClimbingEdgeFun();
                    break;
					
					case PlayerAnimationState.AirPlane:
					gravity = 0f;
                    ForwardSpeed = 20f;
                    AirPlaneFun();
                    break;
					
				    case PlayerAnimationState.DeathState:
					// DeathStateFun moves nothing, so the player stays where it stopped while the
					// dying clip replays.
					gravity = 9.81f;
                    DeathStateFun();
                    break;

            }
        }


    }
   void DeathStateFun()
    {
        GetComponent<Animation>().Play("S_Dying_B");
    }
	
	
	/// <summary>
	/// Every branch crossfades the same idle clip, so input only chooses RunSpeed; with gravity 0
	/// the move stays level.
	/// </summary>
	public void AirPlaneFun()
    {
        Run.enabled = false;
        Swim.enabled = false;
        if (CrossPlatformInputManager.GetAxis("Vertical") > 0.1 || forward)
        {
            GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");

            RunSpeed = ForwardSpeed;


        }

        else if (CrossPlatformInputManager.GetAxis("Vertical") < -0.1 || backward)
        {
            
            GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");


            RunSpeed = BackwardSpeed;

        }

        else if (CrossPlatformInputManager.GetAxis("Horizontal") > 0.1f && CrossPlatformInputManager.GetAxis("Vertical") <= .9)
        {
            GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");
        }
        else if (CrossPlatformInputManager.GetAxis("Horizontal") < -0.1f && CrossPlatformInputManager.GetAxis("Vertical") <= .9)
        {

            GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");
        }
   
        else
        {
           
            GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");
        }

        // Turns 180 degrees per second at full horizontal input, 3 per frame at 60 frames.
        transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y + (CrossPlatformInputManager.GetAxis("Horizontal") * 180 * Time.deltaTime), 0);

        // The Vertical axis drives local z, and TransformDirection turns it into world space along
        // the player's facing.
        ForwardDirection = new Vector3(0, 0, CrossPlatformInputManager.GetAxis("Vertical"));

        ForwardDirection = transform.TransformDirection(ForwardDirection);


        ForwardDirection.y -= gravity * Time.deltaTime;
        charController.Move(ForwardDirection * Time.deltaTime * RunSpeed);
    }
	
    /// <summary>
    /// Input, turning and the direction rebuild happen only while grounded; in the air the last
    /// horizontal direction is kept and only gravity acts.
    /// </summary>
    public void GroundStateFun()
    {

       
        Swim.enabled = false;
        
        if (charController.isGrounded)
        {
            

            if (CrossPlatformInputManager.GetAxis("Vertical") > 0.1 || forward)
            {
              
                Run.enabled = true;
                
              
                GetComponent<Animation>().CrossFade("M_Run");



                RunSpeed = ForwardSpeed;


            }

            else if (CrossPlatformInputManager.GetAxis("Vertical") < -0.1 || backward)
            {
                Run.enabled = true;
               
                GetComponent<Animation>().CrossFade("M_Run");


                RunSpeed = BackwardSpeed;

            }

            else if (CrossPlatformInputManager.GetAxis("Horizontal") > 0.1f || CrossPlatformInputManager.GetAxis("Horizontal") < -0.1f)
            {
                if (CrossPlatformInputManager.GetAxis("Vertical") <= .9)
                {
                    Run.enabled = true;
                   
                    GetComponent<Animation>().CrossFade("M_Run");
                }
                else
                {
                Run.enabled = false;
                GetComponent<Animation>().CrossFade("idle");
                }
            }
            else
            {
              
                Run.enabled = false;
                GetComponent<Animation>().CrossFade("idle");
            }

            transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y + (CrossPlatformInputManager.GetAxis("Horizontal") * 180 * Time.deltaTime), 0);
                ForwardDirection = new Vector3(0, 0, CrossPlatformInputManager.GetAxis("Vertical"));
                ForwardDirection = transform.TransformDirection(ForwardDirection);


        }

        // Runs grounded or not, so y falls by another 9.81 × deltaTime each frame and resets only
        // through the grounded rebuild.
        ForwardDirection.y -= gravity * Time.deltaTime;
        // Gravity is scaled by RunSpeed too: one frame from rest at 60 fps gives y ≈ -0.164 and a
        // drop of 0.164 × 1/60 × 6 ≈ 0.016 units.
        charController.Move(ForwardDirection * Time.deltaTime * RunSpeed);

    }

    /// <summary>
    /// Vertical input moves along local up instead of forward and there is no turning; with gravity
    /// 0 in this state, the y subtraction does nothing.
    /// </summary>
    public void ClimbStateFun()
    {
        Run.enabled = false;
        Swim.enabled = false;
        if (CrossPlatformInputManager.GetAxis("Vertical") > 0.1 || forward)
        {
            GetComponent<Animation>().CrossFade("M_Climbing_ladder_up");

            RunSpeed = ForwardSpeed;


        }

        else if (CrossPlatformInputManager.GetAxis("Vertical") < -0.1 || backward)
        {
            
            GetComponent<Animation>().CrossFade("M_Climbing_ladder_down");


            RunSpeed = BackwardSpeed;

        }

        else if (CrossPlatformInputManager.GetAxis("Horizontal") > 0.1f && CrossPlatformInputManager.GetAxis("Vertical") <= .9)
        {
            GetComponent<Animation>().CrossFade("M_Climbing_abyss_right");
        }
        else if (CrossPlatformInputManager.GetAxis("Horizontal") < -0.1f && CrossPlatformInputManager.GetAxis("Vertical") <= .9)
        {

            GetComponent<Animation>().CrossFade("M_Climbing_abyss_left");
        }
        else
        {
            
            // Play instead of CrossFade snaps straight to the idle pose.
            GetComponent<Animation>().Play("M_Climbing_abyss_idle");
        }

        ForwardDirection = new Vector3(0, CrossPlatformInputManager.GetAxis("Vertical"), 0);
        ForwardDirection = transform.TransformDirection(ForwardDirection);


        ForwardDirection.y -= gravity * Time.deltaTime;
        charController.Move(ForwardDirection * Time.deltaTime * RunSpeed);
    }

    public void SwimStateFun()
    {
        Run.enabled = false;
        if (CrossPlatformInputManager.GetAxis("Vertical") > 0.1 || forward)
        {
            Swim.enabled = true;
            GetComponent<Animation>().CrossFade("M_Swiming_Breaststroke");

            RunSpeed = ForwardSpeed;


        }

        else if (CrossPlatformInputManager.GetAxis("Vertical") < -0.1 || backward)
        {
            Swim.enabled = true;
            GetComponent<Animation>().CrossFade("M_Swiming_Back");


            RunSpeed = BackwardSpeed;

        }

        else if (CrossPlatformInputManager.GetAxis("Horizontal") > 0.1f && CrossPlatformInputManager.GetAxis("Vertical") <= .9)
        {
            Swim.enabled = true;
            GetComponent<Animation>().CrossFade("M_Swiming_right");
        }

        else if (CrossPlatformInputManager.GetAxis("Horizontal") < -0.1f && CrossPlatformInputManager.GetAxis("Vertical") >= -.9)
        {
            Swim.enabled = true;
            GetComponent<Animation>().CrossFade("M_Swiming_Left");
            }
        else
        {
            Swim.enabled = false;
            GetComponent<Animation>().CrossFade("M_Swiming_OnPlace");
        }

        transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y + (CrossPlatformInputManager.GetAxis("Horizontal") * 180 * Time.deltaTime), 0);
        ForwardDirection = new Vector3(0, 0, CrossPlatformInputManager.GetAxis("Vertical"));

        ForwardDirection = transform.TransformDirection(ForwardDirection);

        ForwardDirection.y -= gravity * Time.deltaTime;
        charController.Move(ForwardDirection * Time.deltaTime * RunSpeed);
    }

    /// <summary>
    /// Moves level like the ground state but with gravity 0 and speed 20, so height holds; with no
    /// input it falls back to the on-place swim clip.
    /// </summary>
    public void FlyingForwardFun()
    {
        Run.enabled = false;
        Swim.enabled = false;

        if (CrossPlatformInputManager.GetAxis("Vertical") > 0.1 || forward)
        {
            GetComponent<Animation>().CrossFade("M_fly_forward");
            RunSpeed = ForwardSpeed;

        }

        else if (CrossPlatformInputManager.GetAxis("Vertical") < -0.1 || backward)
        {
            
            GetComponent<Animation>().CrossFade("M_fly_forward");


            RunSpeed = BackwardSpeed;

        }

        else if (CrossPlatformInputManager.GetAxis("Horizontal") > 0.1f && CrossPlatformInputManager.GetAxis("Vertical") <= .9)
        {
            
            GetComponent<Animation>().CrossFade("M_fly_right");
        }

        else if (CrossPlatformInputManager.GetAxis("Horizontal") < -0.1f && CrossPlatformInputManager.GetAxis("Vertical") <= .9)
        {
            
            GetComponent<Animation>().CrossFade("M_fly_left");
            }
        else
        {
            
            GetComponent<Animation>().CrossFade("M_Swiming_OnPlace");
        }

        transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y + (CrossPlatformInputManager.GetAxis("Horizontal") * 180 * Time.deltaTime), 0);

        ForwardDirection = new Vector3(0, 0, CrossPlatformInputManager.GetAxis("Vertical"));

        ForwardDirection = transform.TransformDirection(ForwardDirection);


        ForwardDirection.y -= gravity * Time.deltaTime;
        charController.Move(ForwardDirection * Time.deltaTime * RunSpeed);
    }

    /// <summary>
    /// Vertical input lifts along local up as in climbing, but the player can still turn; after the
    /// sideways branch the idle crossfade always runs.
    /// </summary>
    public void FlyingUpFun()
    {
        Run.enabled = false;
        Swim.enabled = false;
        if (CrossPlatformInputManager.GetAxis("Vertical") > 0.1 || forward)
        {
            print("inside vertical");
           
            GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");

            RunSpeed = ForwardSpeed;


        }

        else if (CrossPlatformInputManager.GetAxis("Vertical") < -0.1 || backward)
        {
            print("inside verticallll");
            GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");


            RunSpeed = BackwardSpeed;

        }
        else
        {
            if (CrossPlatformInputManager.GetAxis("Horizontal") > 0.1f && CrossPlatformInputManager.GetAxis("Vertical") <= .9)
            {
                print("Horizontal");
                GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");
            }
            else if (CrossPlatformInputManager.GetAxis("Horizontal") < -0.1f && CrossPlatformInputManager.GetAxis("Vertical") <= .9)
            {

                GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");
            }
            else
            {
                print("elsseee");
            }
            
            GetComponent<Animation>().CrossFade("M_Climbing_abyss_idle");
        }

        transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y + (CrossPlatformInputManager.GetAxis("Horizontal") * 180 * Time.deltaTime), 0);

        ForwardDirection = new Vector3(0,CrossPlatformInputManager.GetAxis("Vertical"), 0);

        ForwardDirection = transform.TransformDirection(ForwardDirection);


        ForwardDirection.y -= gravity * Time.deltaTime;
        charController.Move(ForwardDirection * Time.deltaTime * RunSpeed);
    }
		public void ClimbingEdgeFun()
	{
		// Moves the transform directly rather than through the CharacterController: at 60 fps the
		// 2 s before ChangeState lift the player about 120 × 0.005 = 0.6 units.
		anim.Play("RM_Climbing_Wall_Finish");
		this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 0.005f, this.transform.position.z);
		
		if (!IsInvoking("ChangeState"))
			Invoke("ChangeState",2f);
		
	}

    void ChangeState()
    {
        print("Add force funcation is started here");

        // A small push along the facing on the Rigidbody comes before ground movement resumes;
        // throws if there is no Rigidbody.
        GetComponent<Rigidbody>().velocity = transform.forward * 0.01f;
        CurrentState = PlayerAnimationState.GroundState;

    }
    
	void other()
	{
		 CurrentState = PlayerAnimationState.GroundState;
	}
   #region "ATTACK"

    /// <summary>
    /// Stops the state switch and plays the kick at 0.4 speed; particle fires 1 s later and Control
    /// re-enables movement 1.5 s after that, 2.5 s in all.
    /// </summary>
    public void LightAttack()
    {
        AttackAnimationCheck = false;
        anim.Play("S_arm_kick_right");
        anim["S_arm_kick_right"].speed = 0.4f;
        Invoke("particle", 1f);



    }
    void particle()
    {
        AudioScript.Instance.PlayerAttackSound();
        
        // Parented to InsObj so the effect moves with it, then destroyed after 1 s.
        GameObject lightAttack = Instantiate(LightAttackPrefab, InsObj.transform.position, InsObj.transform.rotation);
        lightAttack.transform.SetParent(InsObj.transform);
        Destroy(lightAttack, 1f);
        Invoke("Control", 1.5f);

    }

    void Control()
    {
        AttackAnimationCheck = true;
    }
    #endregion

}
