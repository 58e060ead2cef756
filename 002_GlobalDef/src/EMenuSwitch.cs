// Main-menu red-dot switches, valued as the UIState of the screen they mark.
public enum EMenuSwitch
{
	UIGeneralWindow = (int)GlobalDef.UIState.UI_GENERAL_WINDOW,
}
