/// <summary>
/// The root names MainManager gives the layers it inserts, so MenuStateManager can parse the top
/// layer's name into one of these for the back key. Names must match MainManager's exactly.
/// </summary>
public enum CameraLayers
{
	CameraMainMenu,
	CameraGameOver,
	CameraPause,
	CameraGameGUI,
	CameraLogoObbeNex,
	CameraStore,
	CameraStoreOnlyCoins,
	CameraAnimCatMouse,
	CameraAnimMissile,
	CameraAnimMissileGuided,
	CameraAnimTrapCat,
	CameraAnimCatDisguised,
	CameraMessageBox,
	CameraSettings,
	CameraScore,
	CameraHardcoreMode,
	CameraNewHighScore,
	CameraIntro,
	CameraAnimDynamite,
	CameraCameraCredits,
	CameraIntroAnimation,
	CameraMission,
	CameraAnimZigzag,
	CameraAnimSword,
	CameraAnimCannon,
	MainMenu,
	FacebookLogin,
	GameOver,
	ModalPopupWithButton
}
