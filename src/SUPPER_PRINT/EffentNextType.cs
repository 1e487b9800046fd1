namespace SUPPER_PRINT {
	public enum EffentNextType : int {
		None = 0,
		WhenHaveContine = 1,
		WhenNoHaveContine = 2,
		ExcuteEffectRows = 3,
		SolicitationEvent = 4,
	}
}
