/// <summary>
/// The movement states that PlayerMovementController runs each frame.
/// </summary>
public enum PlayerAnimationState
{
    GroundState,
    ClimbingState,
    FlyingUpState,
    SwimState,
    FlyingForwardState,
    ClimbFinalState,
    AirPlane,
    DeathState
}
