namespace EZCameraShake {
	/// <summary>
	/// This is the current state of the shake
	/// </summary>
	public enum CameraShakeState {
		FadingIn,
		FadingOut,
		Sustained,
		Inactive
	}
}
