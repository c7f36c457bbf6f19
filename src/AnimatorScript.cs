/*
 * Drives a character's Animator by turning named bool and integer parameters on and off, and adds
 * four small minimap and rendering components. AnimatorScript stores itself in a static property
 * on Start and turns Idle on. Each public action method then clears the flag of the state it
 * leaves and sets the flag of the state it enters. Timed actions schedule a matching Stop_ method
 * by name through Invoke. That method later clears the action flag and sets Idle, Walk, Jog, Run
 * or Wall_Idle again. InnerMap, MapArrow and MarkerGroup fetch their RectTransform once and cache
 * it, while ScrollingUVs moves a material's texture offset every frame.
 */
using UnityEngine;

/// <summary>
/// Guarantees an Animator sits on the same GameObject, so the GetComponent call in Start finds one.
/// </summary>
[RequireComponent(typeof(Animator))]

public class AnimatorScript : MonoBehaviour {
	[HideInInspector]
	public Animator anim;
	/// <summary>
	/// Holds whichever instance ran Start last, and stays null until one has.
	/// </summary>
	public static AnimatorScript animator{ get; set; }

	void Start()
	{
        animator = this;
        anim = GetComponent<Animator>();
        // A disabled Animator does not evaluate its state machine, so the parameters set below
        // would have no visible effect until it was re-enabled.
        if(! anim.enabled)
		{
			anim.enabled = true;
		}
		Idle ();//during the scene start, the charecter should play the Idle animation as default
	}

	/// <summary>
	/// Sets only Idle; callers leaving another state clear that state's flag themselves before
	/// calling this.
	/// </summary>
	public void Idle()
	{
		if(!anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", true);
		}
	}
	public void Stop_Idle()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
		}
	}

	/// <summary>
	/// Does nothing unless Wall_Idle is set, so a call made off the wall leaves Idle untouched.
	/// </summary>
	public void Stop_Wall_To_Idle()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Idle", true);
		}
	}

	/// <summary>
	/// Checks its conditions in order and clears only the first flag that matches, then always ends
	/// with Walk on. For example, after Walk_Right has set WalkMove to 1, with Idle and Walk_Jump
	/// false, the third branch resets WalkMove to 0 and keeps Walk true.
	/// </summary>
	public void Walk()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Walk", true);
		}
		else if(anim.GetBool("Walk_Jump"))
		{
			anim.SetBool("Walk_Jump", false);
			anim.SetBool("Walk", true);
		}
		else if(anim.GetInteger("WalkMove") != 0)
		{
			anim.SetInteger("WalkMove",0);
			anim.SetBool("Walk", true);
		}
		else      {
            anim.SetBool("Walk", true);
        }
	}

	/// <summary>
	/// Works only while Walk is on; Walk_Left mirrors it with -1, and Walk() resets the value to 0.
	/// </summary>
	public void Walk_Right()
	{
		if (anim.GetBool("Walk"))
		{
			anim.SetInteger("WalkMove",1);
		}
	}

	public void Walk_Left()
	{
		if (anim.GetBool("Walk"))
		{
			anim.SetInteger("WalkMove",-1);
		}
	}

	/// <summary>
	/// Both branches set Walk_Jump and schedule the same stop. Invoke finds the method by its name
	/// string, so renaming Stop_Walk_Jump breaks the timer without a compile error. Each call
	/// first cancels a stop still pending, so only the latest jump's stop fires.
	/// </summary>
	public void Walk_Jump()
	{
		CancelInvoke ("Stop_Walk_Jump");
		if (anim.GetBool("Walk"))
		{
			anim.SetBool("Walk_Jump",true);
			Invoke ("Stop_Walk_Jump", 1.0f);
		}
		else
		{
			anim.SetBool("Walk_Jump",true);
			Invoke ("Stop_Walk_Jump", 1.0f);
		}
	}

	/// <summary>
	/// Returns to Walk, not Idle. It does nothing if Walk() has already cleared Walk_Jump before
	/// the timer fires.
	/// </summary>
	public void Stop_Walk_Jump()
	{
		if (anim.GetBool("Walk_Jump"))
		{
			anim.SetBool("Walk_Jump",false);
			anim.SetBool("Walk", true);
		}
	}

	/// <summary>
	/// Clears Walk and then sets Idle, but leaves WalkMove at whatever value it had.
	/// </summary>
	public void Stop_Walk()
	{
		if(anim.GetBool("Walk"))
		{
			anim.SetBool("Walk", false);
			Idle ();
		}
	}

	/// <summary>
	/// Follows the same branch order as Walk, using the Jog, Jog_Jump and JogMove parameters.
	/// </summary>
	public void Jog()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Jog", true);
		}
		else if(anim.GetBool("Jog_Jump"))
		{
			anim.SetBool("Jog_Jump", false);
			anim.SetBool("Jog", true);
		}
		else if(anim.GetInteger("JogMove") != 0)
		{
			anim.SetInteger("JogMove",0);
			anim.SetBool("Jog", true);
		}
		else      {
            anim.SetBool("Jog", true);
        }	}

	public void Jog_Right()
	{
		if (anim.GetBool("Jog"))
		{
			anim.SetInteger("JogMove",1);
		}
	}

	public void Jog_Left()
	{
		if (anim.GetBool("Jog"))
		{
			anim.SetInteger("JogMove",-1);
		}
	}

	/// <summary>
	/// Sets Jog_Jump whether or not Jog is on, and always schedules Stop_Jog_Jump one second later
	/// by its name string.
	/// </summary>
	public void Jog_Jump()
	{
		if (anim.GetBool("Jog"))
		{
			anim.SetBool("Jog_Jump",true);
			Invoke ("Stop_Jog_Jump", 1.0f);
		}
		else
		{
			anim.SetBool("Jog_Jump",true);
			Invoke ("Stop_Jog_Jump", 1.0f);
		}
	}

	/// <summary>
	/// Hands control back to Jog if the jump flag is still set when the timer fires.
	/// </summary>
	public void Stop_Jog_Jump()
	{
		if (anim.GetBool("Jog_Jump"))
		{
			anim.SetBool("Jog_Jump",false);
			anim.SetBool("Jog", true);
		}
	}

	public void Stop_Jog()
	{
		if(anim.GetBool("Jog"))
		{
			anim.SetBool("Jog", false);
			Idle ();
		}
	}

	/// <summary>
	/// Follows the same branch order as Walk and Jog, using the Run, Run_Jump and RunMove
	/// parameters.
	/// </summary>
	public void Run()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Run", true);
		}
		else if(anim.GetBool("Run_Jump"))
		{
			anim.SetBool("Run_Jump", false);
			anim.SetBool("Run", true);
		}
		else if(anim.GetInteger("RunMove") != 0)
		{
			anim.SetInteger("RunMove",0);
			anim.SetBool("Run", true);
		}
		else      {
            anim.SetBool("Run", true);
        }	}

	public void Run_Right()
	{
		if (anim.GetBool("Run"))
		{
			anim.SetInteger("RunMove",1);
		}
	}

	public void Run_Left()
	{
		if (anim.GetBool("Run"))
		{
			anim.SetInteger("RunMove",-1);
		}
	}

	public void Run_Jump()
	{
		if (anim.GetBool("Run"))
		{
			anim.SetBool("Run_Jump",true);
			Invoke ("Stop_Run_Jump", 1.0f);
		}
		else
		{
			anim.SetBool("Run_Jump",true);
			Invoke ("Stop_Run_Jump", 1.0f);
		}
	}

	public void Stop_Run_Jump()
	{
		if (anim.GetBool("Run_Jump"))
		{
			anim.SetBool("Run_Jump",false);
			anim.SetBool("Run", true);
		}
	}

	public void Stop_Run()
	{
		if(anim.GetBool("Run"))
		{
			anim.SetBool("Run", false);
			Idle ();
		}
	}

	/// <summary>
	/// Clears Idle if it is set and raises Roll2Idle; no timer is scheduled here, unlike the jump
	/// actions.
	/// </summary>
	public void Roll_To_Idle()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Roll2Idle", true);
		}
		else      {
            anim.SetBool("Roll2Idle", true);
        }	}

	public void Roll_To_Run()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Roll2Run", true);
		}
		else      {
            anim.SetBool("Roll2Run", true);
        }	}

	/// <summary>
	/// Schedules Stop_Jump one second later on every call. Stop_Jump clears Jump but does not turn
	/// Idle back on.
	/// </summary>
	public void Jump()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Jump", true);
		}
		else      {
            anim.SetBool("Jump", true);
        }		Invoke ("Stop_Jump", 1.0f);
	}

	public void Stop_Jump()
	{
		if(anim.GetBool("Jump"))
		{
			anim.SetBool("Jump", false);
		}
	}

	/// <summary>
	/// Raises Jump and SwingRelease together and shares Stop_Swing_Release with Swing_Release.
	/// </summary>
	public void Jump_To_Swing_Release()
	{	if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Jump", true);
			anim.SetBool("SwingRelease", true);
		}
		else      {
            anim.SetBool("Jump", true);
            anim.SetBool("SwingRelease", true);
        }		Invoke ("Stop_Swing_Release",1.0f);
	}

	public void Stop_Swing_Release()
	{
		// Clears both flags when both are set, as after Jump_To_Swing_Release. Otherwise it clears
		// only SwingRelease, as after Swing_Release.
		if(anim.GetBool("Jump") && anim.GetBool("SwingRelease"))
		{
			anim.SetBool("Jump", false);
			anim.SetBool("SwingRelease", false);

		}
		else if (anim.GetBool("SwingRelease"))
		{
			anim.SetBool("SwingRelease", false);
		}
	}

	public void Swing_Release()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("SwingRelease", true);
		}
		else      {
          anim.SetBool("SwingRelease", true);
        }		Invoke ("Stop_Swing_Release",1.0f);
	}

	/// <summary>
	/// Mirrors Jump_To_Swing_Release for Swing360, and its stop at Stop_Swing360 uses the same
	/// both-or-one rule.
	/// </summary>
	public void Jump_To_Swing360()
	{	if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Jump", true);
			anim.SetBool("Swing360", true);
		}
		else      {
            anim.SetBool("Jump", true);
            anim.SetBool("Swing360", true);
        }		Invoke ("Stop_Swing360",1.0f);
	}
	/// <summary>
	/// The 0.6 second timer is scheduled even when Wall_Idle was off and nothing changed.
	/// </summary>
	public void Wall_ClimbL360()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Climb_L360", true);
		}
		Invoke ("Stop_Wall_ClimbL360",0.6f);

	}
	/// <summary>
	/// Puts the character back on Wall_Idle only if the climb flag is still set. If Wall_Climb_Idle
	/// already cleared it, this call does nothing.
	/// </summary>
	public void Stop_Wall_ClimbL360()
	{
		if(anim.GetBool("Wall_Climb_L360"))
		{
			anim.SetBool("Wall_Climb_L360", false);
			anim.SetBool("Wall_Idle", true);
		}
	}
	public void Stop_Swing360()
	{
		if(anim.GetBool("Jump") && anim.GetBool("Swing360"))
		{
			anim.SetBool("Jump", false);
			anim.SetBool("Swing360", false);
		}
		else if (anim.GetBool("Swing360"))
		{
			anim.SetBool("Swing360", false);
		}
	}
	public void Swing360()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Swing360", true);
		}
		else      {
            anim.SetBool("Swing360", true);
        }		Invoke ("Stop_Swing360",1.0f);
	}

	/// <summary>
	/// Stop_Ledge_HangUp fires one second later whether or not another ledge action runs in
	/// between.
	/// </summary>
	public void Ledge_HangUp()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Ledge_HangUp", true);
		}
		else      {
            anim.SetBool("Ledge_HangUp", true);
        }		Invoke ("Stop_Ledge_HangUp", 1.0f);
	}

	/// <summary>
	/// If Hang_To_UpStand cleared Ledge_HangUp within that second, the first branch fails. The
	/// second branch then clears UpStand2HangDown, when UpStand_To_HangDown has set it, and sets
	/// Idle.
	/// </summary>
	public void Stop_Ledge_HangUp()
	{
		if(anim.GetBool("Ledge_HangUp"))
		{
			anim.SetBool("Ledge_HangUp", false);
			anim.SetBool("Idle", true);
		}
		else if (anim.GetBool("UpStand2HangDown"))
		{
			anim.SetBool("UpStand2HangDown", false);
			Idle ();
		}
	}

	/// <summary>
	/// The parameter is spelled Ledge_HangUp_2m with a lowercase m. The string must match the
	/// controller's parameter name exactly.
	/// </summary>
	public void Ledge_HangUp_2M()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Ledge_HangUp_2m", true);
		}
		else      {
            anim.SetBool("Ledge_HangUp_2m", true);
        }		Invoke ("Stop_Ledge_HangUp_2M", 1.0f);
	}
	public void Stop_Ledge_HangUp_2M()
	{
		if(anim.GetBool("Ledge_HangUp_2m"))
		{
			anim.SetBool("Ledge_HangUp_2m", false);
			anim.SetBool("Idle", true);
		}
		else if (anim.GetBool("UpStand2HangDown"))
		{
			anim.SetBool("UpStand2HangDown", false);
			Idle ();
		}
	}

	/// <summary>
	/// Checks the 2m hang first. If neither hang flag is set, it still raises Ledge_Hang2StandUp.
	/// </summary>
	public void Hang_To_UpStand()
	{
		if(anim.GetBool("Ledge_HangUp_2m"))
		{
			anim.SetBool("Ledge_HangUp_2m", false);
			anim.SetBool("Ledge_Hang2StandUp", true);
		}
		else if(anim.GetBool("Ledge_HangUp"))
		{
			anim.SetBool("Ledge_HangUp", false);
			anim.SetBool("Ledge_Hang2StandUp", true);
		}
		else      {
            anim.SetBool("Ledge_Hang2StandUp", true);
        }	}

	/// <summary>
	/// Schedules no stop of its own; the second branch of either ledge stop clears UpStand2HangDown
	/// if it is still set when that timer fires.
	/// </summary>
	public void UpStand_To_HangDown()
	{
		if(anim.GetBool("Ledge_Hang2StandUp"))
		{
			anim.SetBool("Ledge_Hang2StandUp", false);
			anim.SetBool("UpStand2HangDown", true);
		}
		else      {
            anim.SetBool("UpStand2HangDown", true);
        }	}

	/// <summary>
	/// Both branches only raise Stand2Mount, so Idle keeps its current value while mounting.
	/// </summary>
	public void Stand_To_Mount()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Stand2Mount", true);
		}
		else      {
            anim.SetBool("Stand2Mount", true);
        }		Invoke ("Stop_Mount", 1.0f);
	}

	/// <summary>
	/// Clears the mount flag one second after Stand_To_Mount and sets Idle, unless
	/// Dismount_To_Stand already cleared it.
	/// </summary>
	public void Stop_Mount()
	{
		if(anim.GetBool("Stand2Mount"))
		{
			anim.SetBool("Stand2Mount", false);
			Idle ();
		}
	}

	/// <summary>
	/// Clears Idle or Stand2Mount, whichever is found first. Stop_Dismount then clears
	/// Dismount2Stand after one second and sets Idle.
	/// </summary>
	public void Dismount_To_Stand()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Dismount2Stand", true);
		}
		else if(anim.GetBool("Stand2Mount"))
		{
			anim.SetBool("Stand2Mount", false);
			anim.SetBool("Dismount2Stand", true);
		}
		else      {
            anim.SetBool("Dismount2Stand", true);
        }		Invoke ("Stop_Dismount", 1.0f);
	}
	public void Stop_Dismount()
	{
		if(anim.GetBool("Dismount2Stand"))
		{
			anim.SetBool("Dismount2Stand", false);
			Idle ();
		}
	}
	/// <summary>
	/// Always schedules Dismount_From_Wall. Example: Air_To_Wall at 0 s, then Wall_Climb_Idle at
	/// 0.5 s, which swaps Air2Wall for Wall_Idle. At 1.0 s the timer clears Wall_Idle and raises
	/// Wall_Dismount. At 2.0 s Stop_Wall_Dismount sets Idle.
	/// </summary>
	public void Air_To_Wall()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Air2Wall", true);
		}
		else      {
            anim.SetBool("Air2Wall", true);
        }		Invoke ("Dismount_From_Wall", 1.0f);
	}

	/// <summary>
	/// Same timed path as Air_To_Wall, starting from Stand2Wall.
	/// </summary>
	public void Stand_To_Wall()
	{
		if(anim.GetBool("Idle"))
		{
			anim.SetBool("Idle", false);
			anim.SetBool("Stand2Wall", true);
		}
		else      {
            anim.SetBool("Stand2Wall", true);
        }		Invoke ("Dismount_From_Wall", 1.0f);
	}

	/// <summary>
	/// Clears only the first wall flag found in this order, then always raises Wall_Dismount and
	/// schedules its stop.
	/// </summary>
	public void Dismount_From_Wall()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Dismount", true);
		}
		else if(anim.GetBool("Air2Wall"))
		{
			anim.SetBool("Air2Wall", false);
			anim.SetBool("Wall_Dismount", true);
		}
		else if(anim.GetBool("Stand2Wall"))
		{
			anim.SetBool("Stand2Wall", false);
			anim.SetBool("Wall_Dismount", true);
		}
		else if(anim.GetBool("Wall_Run_Right"))
		{
			anim.SetBool("Wall_Run_Right", false);
			anim.SetBool("Wall_Dismount", true);
		}
		else if(anim.GetBool("Wall_Run_Left"))
		{
			anim.SetBool("Wall_Run_Left", false);
			anim.SetBool("Wall_Dismount", true);
		}
		else      {
            anim.SetBool("Wall_Dismount", true);
        }		Invoke ("Stop_Wall_Dismount", 1.0f);
	}

	public void Stop_Wall_Dismount()
	{
		if(anim.GetBool("Wall_Dismount"))
		{
			anim.SetBool("Wall_Dismount", false);
			Idle ();
		}
	}

	/// <summary>
	/// Clears at most one entry flag per call, checked in this order, and always ends with
	/// Wall_Idle on. Both wall jumps and wall runs come back to the wall through this method.
	/// </summary>
	public void Wall_Climb_Idle()
	{
		if(anim.GetBool("Air2Wall"))
		{
			anim.SetBool("Air2Wall", false);
			anim.SetBool("Wall_Idle", true);
		}
		else if(anim.GetBool("Stand2Wall"))
		{
			anim.SetBool("Stand2Wall", false);
			anim.SetBool("Wall_Idle", true);
		}
		else if(anim.GetBool("Wall_Jump"))
		{
			anim.SetBool("Wall_Jump", false);
			anim.SetBool("Wall_Idle", true);
		}
		else if(anim.GetBool("Wall_Jump_L90"))
		{
			anim.SetBool("Wall_Jump_L90", false);
			anim.SetBool("Wall_Idle", true);
		}
		else if(anim.GetBool("Wall_Jump_L180"))
		{
			anim.SetBool("Wall_Jump_L180", false);
			anim.SetBool("Wall_Idle", true);
		}
		else if(anim.GetBool("Wall_Jump_R90"))
		{
			anim.SetBool("Wall_Jump_R90", false);
			anim.SetBool("Wall_Idle", true);
		}
		else if(anim.GetBool("Wall_Jump_R180"))
		{
			anim.SetBool("Wall_Jump_R180", false);
			anim.SetBool("Wall_Idle", true);
		}
		else if(anim.GetBool("Wall_Run_Left"))
		{
			anim.SetBool("Wall_Run_Left", false);
			anim.SetBool("Wall_Idle", true);
		}
		else if(anim.GetBool("Wall_Run_Right"))
		{
			anim.SetBool("Wall_Run_Right", false);
			anim.SetBool("Wall_Idle", true);
		}
		else if(anim.GetBool("Wall_Climb_L360"))
		{
			anim.SetBool("Wall_Climb_L360", false);
			anim.SetBool("Wall_Idle", true);
		}
		else      {
            anim.SetBool("Wall_Idle", true);
        }	}

	/// <summary>
	/// Starts a left wall run only from Wall_Idle. Wall_Run_Left accepts more entry states and sets
	/// the flag even when none of them match.
	/// </summary>
	public void Wall_Left_Run()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Run_Left", true);
		}
	}

	public void Wall_Right_Run()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Run_Right", true);
		}
	}

	/// <summary>
	/// Runs unconditionally, so Wall_Idle turns on even if no left wall run was active.
	/// </summary>
	public void Left_wall_Stop()
	{
		anim.SetBool("Wall_Run_Left", false);
		anim.SetBool("Wall_Idle", true);
	}

	/// <summary>
	/// Same as Left_wall_Stop for the right side.
	/// </summary>
	public void Right_wall_Stop()
	{
		anim.SetBool("Wall_Run_Right", false);
		anim.SetBool("Wall_Idle", true);

	}

	/// <summary>
	/// Works only from Wall_Idle and schedules no timer; Wall_Climb_Idle clears this flag and
	/// returns to Wall_Idle. The R180, L90 and L180 methods below follow the same pattern.
	/// </summary>
	public void Wall_Jump_R90()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Jump_R90", true);
		}
	}

	public void Wall_Jump_R180()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Jump_R180", true);
		}
	}

	public void Wall_Jump_L90()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Jump_L90", true);
		}
	}

	public void Wall_Jump_L180()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Jump_L180", true);
		}
	}

	/// <summary>
	/// Besides entering from the wall states, it also ends a right wall-run jump (R90 or R180) and
	/// resumes the run.
	/// </summary>
	public void Wall_Run_Right()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Run_Right", true);
		}
		else if(anim.GetBool("Air2Wall"))
		{
			anim.SetBool("Air2Wall", false);
			anim.SetBool("Wall_Run_Right", true);
		}
		else if(anim.GetBool("Stand2Wall"))
		{
			anim.SetBool("Stand2Wall", false);
			anim.SetBool("Wall_Run_Right", true);
		}
		else if(anim.GetBool("Wall_Run_Jump_R90"))
		{
			anim.SetBool("Wall_Run_Jump_R90", false);
			anim.SetBool("Wall_Run_Right", true);
		}
		else if(anim.GetBool("Wall_Run_Jump_R180"))
		{
			anim.SetBool("Wall_Run_Jump_R180", false);
			anim.SetBool("Wall_Run_Right", true);
		}
		else      {
            anim.SetBool("Wall_Run_Right", true);
        }	}

	public void Wall_Run_Left()
	{
		if(anim.GetBool("Wall_Idle"))
		{
			anim.SetBool("Wall_Idle", false);
			anim.SetBool("Wall_Run_Left", true);
		}
		else if(anim.GetBool("Air2Wall"))
		{
			anim.SetBool("Air2Wall", false);
			anim.SetBool("Wall_Run_Left", true);
		}
		else if(anim.GetBool("Stand2Wall"))
		{
			anim.SetBool("Stand2Wall", false);
			anim.SetBool("Wall_Run_Left", true);
		}
		else if(anim.GetBool("Wall_Run_Jump_L90"))
		{
			anim.SetBool("Wall_Run_Jump_L90", false);
			anim.SetBool("Wall_Run_Left", true);
		}
		else if(anim.GetBool("Wall_Run_Jump_L180"))
		{
			anim.SetBool("Wall_Run_Jump_L180", false);
			anim.SetBool("Wall_Run_Left", true);
		}
		else      {
            anim.SetBool("Wall_Run_Left", true);
        }	}

	/// <summary>
	/// Works only during a right wall run; Wall_Run_Right later clears this flag and resumes the
	/// run.
	/// </summary>
	public void Wall_Run_Jump_Right_90()
	{
		if(anim.GetBool("Wall_Run_Right"))
		{
			anim.SetBool("Wall_Run_Right", false);
			anim.SetBool("Wall_Run_Jump_R90", true);
		}
	}

	public void Wall_Run_Jump_Right_180()
	{
		if(anim.GetBool("Wall_Run_Right"))
		{
			anim.SetBool("Wall_Run_Right", false);
			anim.SetBool("Wall_Run_Jump_R180", true);
		}
	}

	public void Wall_Run_Jump_Left_90()
	{
		if(anim.GetBool("Wall_Run_Left"))
		{
			anim.SetBool("Wall_Run_Left", false);
			anim.SetBool("Wall_Run_Jump_L90", true);
		}
	}

	public void Wall_Run_Jump_Left_180()
	{
		if(anim.GetBool("Wall_Run_Left"))
		{
			anim.SetBool("Wall_Run_Left", false);
			anim.SetBool("Wall_Run_Jump_L180", true);
		}
	}
	/// <summary>
	/// Stop_Attack3 runs two seconds after every call, whichever branch is taken.
	/// </summary>
	public void Idle_to_Attack()
	{	print("Idle_To_Attack funcation");
		if(anim.GetBool("Idle"))

		{
			print("Idle_To_Attack");
			anim.SetBool("Idle", false);
			anim.SetBool("Idle_To_Attack3", true);

		}
		else
		{
			anim.SetBool("Idle_To_Attack3", true);
		}		Invoke ("Stop_Attack3", 2.0f);
	}

	/// <summary>
	/// Uses three independent ifs rather than else-if, so one call clears every attack flag that is
	/// set. Because of that, attack1, attack4 and Idle_to_Attack can all share this stop.
	/// </summary>
	public void Stop_Attack3()
	{
		if (anim.GetBool ("Idle_To_Attack3")) {
			anim.SetBool ("Idle_To_Attack3", false);
			anim.SetBool ("Idle", true);
		}
		if (anim.GetBool ("Attack4")) {
			anim.SetBool ("Attack4", false);
			anim.SetBool ("Idle", true);
		}

		if (anim.GetBool ("Attack1")) {
			anim.SetBool ("Attack1", false);
			anim.SetBool ("Idle", true);
		}
	}

	/// <summary>
	/// Does nothing, and schedules no stop, unless Idle is on. attack1 below follows the same rule.
	/// </summary>
	public void attack4()
	{
		if(anim.GetBool("Idle")){
			anim.SetBool("Idle", false);
			anim.SetBool("Attack4", true);
			Invoke ("Stop_Attack3", 2.0f);
		}
	}

	public void attack1()
	{
		if(anim.GetBool("Idle")){
			anim.SetBool("Idle", false);
			anim.SetBool("Attack1", true);
			Invoke ("Stop_Attack3", 2.0f);
		}
	}

	public void Slide()
	{

	}

}

/// <summary>
/// Inner map script.
/// Attach to the rectangular image that represents your map.
/// </summary>
[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent(typeof(UnityEngine.UI.Image))]
public class InnerMap : MonoBehaviour
{
    /// <summary>
    /// Cached on first access by InnerMapRect.
    /// </summary>
    private RectTransform _innerMapRect;

    #region Properties
    /// <summary>
    /// Getter for the RectTransform of the map.
    /// </summary>
    /// <value>The rect transform.</value>
    public RectTransform InnerMapRect
    {
        get
        {
            // Unity's bool conversion of an Object is false for null and for destroyed objects, so
            // the component is fetched again in either case.
            if (!_innerMapRect)
                _innerMapRect = GetComponent<RectTransform>();
            return _innerMapRect;
        }
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Get the smallest axis from the local map rect.
    /// We use this to determine which axis should be used to determine
    /// what pixels will be removed when a object reaches the border.
    /// </summary>
    public float getMapRadius()
    {
        // GetLocalCorners fills exactly four entries, starting with the bottom-left corner
        // measured from the pivot.
        Vector3[] corners = new Vector3[4];

        InnerMapRect.GetLocalCorners(corners);		// we only need one corner

        float r;
        // With a centred pivot, the corner's absolute coordinates are the half-width and
        // half-height. For example, a 200 by 100 rect gives corner (-100, -50), so the method
        // returns 50. With any other pivot, the values are distances from that pivot instead.
        if (Mathf.Abs(corners[0].x) < Mathf.Abs(corners[0].y))
            r = Mathf.Abs(corners[0].x);
        else
            r = Mathf.Abs(corners[0].y);

        return r;
    }
    #endregion

} //END of class InnerMap
/// <summary>
/// Map arrow script. Represents the pointer that shows the player direction
/// on the minimap.
/// </summary>
[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour
{
    /// <summary>
    /// Filled lazily by ArrowRect.
    /// </summary>
    private RectTransform _arrowRect;

    #region Properties
    /// <summary>
    /// Getter for the arrow RectTransform.
    /// </summary>
    public RectTransform ArrowRect
    {
        get
        {
            if (!_arrowRect)
            {
                _arrowRect = GetComponent<RectTransform>();
                // When the lookup fails, the error is logged and null is returned, so rotate then
                // throws a NullReferenceException.
                if (!_arrowRect)
                {
                    Debug.LogError("RectTransform not found. MapArrow script must " +
                                   "by attached to an Image.");
                }
            }
            return _arrowRect;
        }
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Rotate the arrow.
    /// </summary>
    public void rotate(Quaternion quat)
    {
        // Sets the world rotation, not the local one, so the parent's rotation does not add to it.
        ArrowRect.rotation = quat;
    }
    #endregion

} //END of class MapArrow
/// <summary>
/// Marker group script.
/// </summary>
[AddComponentMenu("MiniMap/Marker Group")]
[RequireComponent(typeof(RectTransform))]
public class MarkerGroup : MonoBehaviour
{
    /// <summary>
    /// Filled lazily by MarkerGroupRect; RequireComponent means the lookup has a component to find.
    /// </summary>
    RectTransform _rectTransform;

    #region Properties
    /// <summary>
    /// Getter for the MarkerGroup RectTransform.
    /// </summary>
    public RectTransform MarkerGroupRect
    {
        get
        {
            if (!_rectTransform)
                _rectTransform = GetComponent<RectTransform>();
            return _rectTransform;
        }
    }


    #endregion
} //END of class MarkerGroup

/// <summary>
/// Scrolls one material's texture continuously by adding a fixed rate per second to its offset.
/// </summary>
public class ScrollingUVs : MonoBehaviour {
	/// <summary>
	/// Must be a valid index into the renderer's materials array, or the lookup in LateUpdate
	/// throws.
	/// </summary>
	public int materialIndex = 0;
	/// <summary>
	/// Measured in UV units per second, so (1, 0) moves the texture one full width to the side each
	/// second.
	/// </summary>
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	/// <summary>
	/// Names the shader texture property whose offset is changed.
	/// </summary>
	public string textureName = "_MainTex";
	
	/// <summary>
	/// Keeps growing without being wrapped. Because textures usually repeat, an offset of 2.5 looks
	/// the same as 0.5.
	/// </summary>
	Vector2 uvOffset = Vector2.zero;
	
	void LateUpdate() 
	{
		// Advances even while the renderer is disabled, so the texture jumps ahead when the
		// renderer is shown again. At 60 frames per second and rate (1, 0), each frame adds about
		// 0.0167.
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		if( GetComponent<Renderer>().enabled )
		{
			// Writes the accumulated offset, not the per-frame step, so a skipped frame loses no
			// distance.
			GetComponent<Renderer>().materials[ materialIndex ].SetTextureOffset ( textureName, uvOffset);

		}
	}
}
