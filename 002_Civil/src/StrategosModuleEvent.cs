// Stands in for the strategos (general) screens' event names that the callers broadcast and hear.
public enum StrategosModuleEvent
{
	STRATEGOS_UPDATE,
	STRATEGOS_EMBATTLE_UPDATE = STRATEGOS_UPDATE, // the embattle reply (BattleLineDataModel) the lineup screen hears
}
