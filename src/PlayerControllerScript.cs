/*
 * Lets other code switch the player's movement mode, with each public method writing one
 * PlayerAnimationState to PlayerMovementController.PMC for its Update to act on.
 */
using UnityEngine;

public class PlayerControllerScript : MonoBehaviour
{


    /// <summary>
    /// Null until Start runs; if several instances exist, the last Start to run wins.
    /// </summary>
    public static PlayerControllerScript PCS { get; set; }

    // Use this for initialization
    void Start()
    {
        PCS = this;
  }

       
   
    //methods

    public void FlyingUpStateFun()
    {
        PlayerMovementController.PMC.CurrentState = PlayerAnimationState.FlyingUpState;
    }

    public void FlyingForwardStateFun()
    {
        PlayerMovementController.PMC.CurrentState = PlayerAnimationState.FlyingForwardState;
    }

    public void GroundStateFun()
    {
        PlayerMovementController.PMC.CurrentState = PlayerAnimationState.GroundState;
    }

    public void SwinStateFum()
    {
        PlayerMovementController.PMC.CurrentState = PlayerAnimationState.SwimState;
    }

    public void AirPlaneFun()
    {
		PlayerMovementController.PMC.CurrentState = PlayerAnimationState.AirPlane;
    }

}
