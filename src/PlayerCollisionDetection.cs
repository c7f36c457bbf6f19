/*
 * Reacts to the player touching tagged objects. Each hit changes the health bar image tagged
 * PlayerHealthBar, the state on the shared PlayerMovementController.PMC instance, or UI held by
 * the GamePlay component on the main camera. Damage branches disable the player's control
 * components, play a dying clip and re-enable them through RestoreControl or ship after 1.5 s,
 * unless the bar has emptied, in which case FuelNoButton ends the run. Buildings run as a cycle:
 * hitting a Buildings collider starts climbing and turns BuildingEnd objects into ExitPoint
 * triggers, reaching one schedules BuildingSetting, and RestoreBuildings resets tags and colliders
 * two seconds after that.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerCollisionDetection : MonoBehaviour
{
    /// <summary>
    /// Shown while inside a Water trigger and hidden on leaving it; nothing here loads it, so it
    /// must be assigned in the inspector.
    /// </summary>
    public GameObject WaterPartcle;
    /// <summary>
    /// Start replaces any inspector value with the Resources asset; Blast and Sword hits spawn it
    /// one unit above the player and destroy it 1.5 s later.
    /// </summary>
    public GameObject Blood;

    //Building
    public GameObject[] Buildings;
    /// <summary>
    /// Building tops whose tag and trigger flag change through the climb cycle; every element needs
    /// a BoxCollider, or the loops in the ExitPoint branch, the Buildings collision and
    /// RestoreBuildings throw.
    /// </summary>
    public GameObject[] BuildingEnd;

    // Use this for initialization
    void Start()
    {

        Blood = Resources.Load("Blood") as GameObject;
    }
    /// <summary>
    /// Every tag gets its own if rather than else-if, but a collider has one tag, so one contact
    /// matches one branch; the AirPlane and Parking branches change the tag, so later checks in the
    /// same call no longer match it.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {


        if (col.gameObject.tag == "PlaneBody")
        {
            // Each contact removes 5% of the bar, so twenty contacts empty a full bar; Unity
            // clamps fillAmount to 0..1, so the check below passes only when it reaches exactly
            // zero.
            GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount -= 0.05f;
            if (Mathf.Abs(GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount) <= 0)
            {
                // FindWithTag returns a single object, so only that enemy's AI is stopped before
                // FuelNoButton ends the run.
                GameObject.FindWithTag("Enemy").GetComponent<EnemyAI>().enabled = false;
                Camera.main.GetComponent<GamePlay>().FuelNoButton();
            }

        }

        // A Remote contact counts only once the count has already reached 6; below that it does
        // nothing.
        if (col.gameObject.tag == "Remote" && StaticVariables.EnemyCount >= 6)
        {

            StaticVariables.EnemyCount++;
        }


        if (col.gameObject.tag == "Blast")
        {
            // A blast kills outright whatever the health: the state becomes DeathState and Fail
            // ends the run 3 s later, giving the dying clip time to play.
            PlayerMovementController.PMC.CurrentState = PlayerAnimationState.DeathState;
            GetComponent<PlayerCollisionDetection>().enabled = false;
            GameObject blood = Instantiate(Blood, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity);
            Destroy(blood, 1.5f);
            GetComponent<Animation>().Play("S_Dying_B");
            // Invoke uses scaled time, so the 3 s stretches if Time.timeScale is lowered.
            Invoke("Fail", 3f);

        }

        if (col.gameObject.tag == "AirPlane")
        {

            // Destroy is deferred to the end of the frame, so untagging first stops tag checks
            // later in this frame from seeing the plane as AirPlane.
            col.gameObject.tag = "Untagged";

            Destroy(col.gameObject);

            // Turns on the first child of the player's first child; throws if that grandchild does
            // not exist.
            gameObject.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);

            // With this state PlayerMovementController.Update runs AirPlaneFun each frame with
            // gravity 0 and speed 20.
            PlayerMovementController.PMC.CurrentState = PlayerAnimationState.AirPlane;

            // UI switches to flight: the plane-forward control, objective screen and parking
            // marker appear, while the fly, attack and ground buttons and the plane arrow are
            // hidden.
            Camera.main.GetComponent<GamePlay>().AirPlaneForward.SetActive(true);


            Camera.main.GetComponent<GamePlay>().FlyForward.SetActive(false);
            Camera.main.GetComponent<GamePlay>().AttackBtn.SetActive(false);
            Camera.main.GetComponent<GamePlay>().GroundBtn.SetActive(false);
            Camera.main.GetComponent<GamePlay>().ObjectiveScreen.SetActive(true);
            Camera.main.GetComponent<GamePlay>().AirPlaneParking.SetActive(true);
            Camera.main.GetComponent<GamePlay>().PlaneArrow.SetActive(false);

            Camera.main.GetComponent<GamePlay>().objText.text = "Now take plane to the Landing Point Safely";

            // The object is only marked for destruction, so it stays valid until the frame ends
            // and Stop still reaches its hoMove component.
            col.gameObject.GetComponent<hoMove>().Stop();


        }

        // A sword only counts while its parent Animation plays straight_down_hit;
        // GetComponentInParent also searches the sword object itself.
        if (col.gameObject.tag == "Sword" && col.gameObject.GetComponentInParent<Animation>().IsPlaying("straight_down_hit"))
        {

            // Levels 6 and 9 take 0.005 per hit and restore control through ship(), which leaves
            // the Rigidbody kinematic; other levels take 0.001 and use RestoreControl(), which
            // clears it.
            if (PlayerPrefs.GetInt("Levels") == 6 || PlayerPrefs.GetInt("Levels") == 9)
            {
                // Kinematic keeps physics from pushing the player while the control components are
                // off.
                GetComponent<Rigidbody>().isKinematic = true;
                GetComponent<PlayerControllerScript >().enabled = false;
                GetComponent<PlayerMovementController >().enabled = false;
                // Disabling this component stops further hits until ship() or RestoreControl()
                // re-enables it 1.5 s later.
                GetComponent<PlayerCollisionDetection>().enabled = false;
                GameObject blood = Instantiate(Blood, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity);
                Destroy(blood, 1.5f);
                GetComponent<Animation>().Play("S_Dying_B");

                // From a full bar of 1.0 this takes 200 hits to empty, against about 1000 at the
                // 0.001 used on other levels.
                GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount -= 0.005f;

                if (Mathf.Abs(GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount) <= 0)
                {
                    GameObject.FindWithTag("Enemy").GetComponent<EnemyAI>().enabled = false;
                    Camera.main.GetComponent<GamePlay>().FuelNoButton();
                }

                else
                {
                    Invoke("ship", 1.5f);
                }


            }
            else
            {
                print("OTHERRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRr");
                GetComponent<Rigidbody>().isKinematic = true;
                GetComponent<PlayerControllerScript>().enabled = false;
                GetComponent<PlayerMovementController>().enabled = false;
                GetComponent<PlayerCollisionDetection>().enabled = false;
                GameObject blood = Instantiate(Blood, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity);
                Destroy(blood, 1.5f);
                GetComponent<Animation>().Play("S_Dying_B");

                GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount -= 0.001f;

                if (Mathf.Abs(GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount) <= 0)
                {
                    GameObject.FindWithTag("Enemy").GetComponent<EnemyAI>().enabled = false;
                    Camera.main.GetComponent<GamePlay>().FuelNoButton();
                }

                else
                {
                    // RestoreControl also clears the isKinematic set at the top of this branch.
                    Invoke("RestoreControl", 1.5f);
                }


            }

        }

        if (col.gameObject.tag == "Can")
        {
            // A can adds half a bar, and the clamp caps it: 0.7 + 0.5 gives 1.0, not 1.2.
            AudioScript.Instance.PowerFillFun();
            Destroy(col.gameObject);
            GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount += 0.5f;
        }

        if (col.gameObject.tag == "Water")
        {
            // OnTriggerExit reverses both steps when the player leaves the water.
            WaterPartcle.SetActive(true);
            PlayerMovementController.PMC.CurrentState = PlayerAnimationState.SwimState;
        }

        if (col.gameObject.tag == "Ground")
        {
            // Only the tags change here; each end keeps its current isTrigger setting.
            foreach (GameObject end in BuildingEnd)
            {
                end.tag = "ExitPoint";
            }

        }

        if (col.gameObject.tag == "ExitPoint")
        {



            // Untagging the ends first means a second end reached during the 0.5 s wait cannot
            // schedule BuildingSetting again.
            foreach (GameObject end in BuildingEnd)
            {
                end.tag = "Untagged";
                end.GetComponent<BoxCollider>().isTrigger = true;
            }
            Invoke("BuildingSetting", 0.5f);
        }

        if (col.gameObject.tag == "CarCube")
        {
            // Only RestoreControl sets isKinematic back to false; the CarCube exit only clears the
            // parent.
            GetComponent<Rigidbody>().isKinematic = true;
        }
        if (col.gameObject.tag == "Ship")
        {
            GetComponent<Rigidbody>().isKinematic = true;
            // Parents the player to the Respawn-tagged object so it moves with it; throws if no
            // such object exists.
            transform.SetParent(GameObject.FindWithTag("Respawn").transform);
        }

        if (col.gameObject.tag == "Parking")
        {
            // Untagged and destroyed as it is counted, so each Parking object adds one.
            col.gameObject.tag = "Untagged";
            Destroy(col.gameObject);
            StaticVariables.EnemyCount++;
            print(StaticVariables.EnemyCount);
        }

    }

    /// <summary>
    /// Runs 0.5 s after an ExitPoint; ClimbFinalState makes Update call ClimbingEdgeFun each frame,
    /// and RestoreBuildings follows 2 s later.
    /// </summary>
    void BuildingSetting()
    {
        PlayerMovementController.PMC.CurrentState = PlayerAnimationState.ClimbFinalState;

        Invoke("RestoreBuildings", 2f);
    }

    /// <summary>
    /// Closes the climb cycle: ends become solid, untagged colliders, and every Buildings entry is
    /// tagged Buildings again with a solid BoxCollider, so the next collision can start a new
    /// climb.
    /// </summary>
    void RestoreBuildings()
    {
        foreach (GameObject end in BuildingEnd)
        {
            end.tag = "Untagged";
            end.GetComponent<BoxCollider>().isTrigger = false;


        }

        foreach (GameObject building in Buildings)
        {

            building.tag = "Buildings";
            building.GetComponent<BoxCollider>().isTrigger = false;
        }
    }


    /// <summary>
    /// Reached only through Invoke, 3 s after a blast.
    /// </summary>
    void Fail()
    {
        Camera.main.GetComponent<GamePlay>().FuelNoButton();
    }



    /// <summary>
    /// Leaving water always returns to GroundState, whatever state was set while swimming.
    /// </summary>
    public void OnTriggerExit(Collider col)
    {

        if (col.gameObject.tag == "Water")
        {
            WaterPartcle.SetActive(false);
            PlayerMovementController.PMC.CurrentState = PlayerAnimationState.GroundState;
        }
        if (col.gameObject.tag == "CarCube")
        {

            // Detaches the player to the scene root.
            transform.SetParent(null);
        }
    }




    /// <summary>
    /// Collision events come only from non-trigger colliders, so bullets and building walls must be
    /// solid to reach this handler.
    /// </summary>
    public void OnCollisionEnter(Collision col)
    {




        if (col.gameObject.tag == "Bullet")
        {
            print("Yes Collide with Bullet");
            // Acts on the Player-tagged object instead of this one; when this component sits on
            // that object the effect is the same.
            GameObject.FindWithTag("Player").GetComponent<PlayerControllerScript>().enabled  = false;
            GameObject.FindWithTag("Player").GetComponent<PlayerMovementController>().enabled = false;
            GameObject.FindWithTag("Player").GetComponent<PlayerCollisionDetection>().enabled = false;
            GameObject.FindWithTag("Player").GetComponent<Animation>().Play("S_Dying_B");
            // 1% per bullet, so a full bar empties after 100 hits.
            GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount -= 0.01f;

            if (Mathf.Abs(GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount) <= 0)
            {
                Camera.main.GetComponent<GamePlay>().FuelNoButton();
            }
            // Scheduled even when the bar has emptied, unlike the sword branches, so control
            // returns 1.5 s after FuelNoButton.
            Invoke("RestoreControl", 1.5f);
        }

        if (col.gameObject.tag == "Buildings")
        {
                // Untagged so staying in contact does not restart the climb each frame;
                // RestoreBuildings() tags it again after the climb ends.
                col.gameObject.tag = "Untagged";
              
                PlayerMovementController.PMC.CurrentState = PlayerAnimationState.ClimbingState;

                foreach (GameObject end in BuildingEnd)
                {
                    end.tag = "ExitPoint";
                    // Turning the ends into triggers lets the climbing player pass into them and
                    // reach the ExitPoint branch of OnTriggerEnter.
                    end.GetComponent<BoxCollider>().isTrigger = true;



                }





        }


    }



/// <summary>
/// Reached 1.5 s after a sword hit on levels 6 and 9 while the bar is still above zero.
/// </summary>
void ship()
{
    GameObject.FindWithTag("Player").GetComponent<PlayerControllerScript>().enabled  = true;
    GameObject.FindWithTag("Player").GetComponent<PlayerMovementController>().enabled = true;
    GameObject.FindWithTag("Player").GetComponent<PlayerCollisionDetection>().enabled = true;
}

 /// <summary>
 /// Called after sword hits on other levels and after bullet hits; it clears isKinematic on this
 /// object's body but re-enables components on the Player-tagged object.
 /// </summary>
 void RestoreControl()
    {
        GetComponent<Rigidbody>().isKinematic = false;
        GameObject.FindWithTag("Player").GetComponent<PlayerControllerScript>().enabled =true;
        GameObject.FindWithTag("Player").GetComponent<PlayerMovementController>().enabled = true;
        GameObject.FindWithTag("Player").GetComponent<PlayerCollisionDetection>().enabled = true;
    }
}
