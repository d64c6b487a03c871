/// <summary>
/// Game-wide constants.
/// </summary>
public static class Define
{
    /// <summary>
    /// Capsule kinds given to CAvatar.SetCapsuleController; the values are AvatarCapsule.CapsuleType.
    /// </summary>
    public static class AvatarSize
    {
        // A CharacterController capsule, which CMoveMotion needs to move the avatar.
        public const int BIG = (int)AvatarCapsule.CapsuleType.ControllerCapsule;
    }
}
