/*
 * Declares the shared enumerations that other scripts use to choose modes, states, actions and
 * options. ItemId and HuawEIItemId are the purchase-code keys that UIData uses.
 */
using UnityEngine;

/// <summary>
/// Members without explicit values are numbered by position from zero. Inserting or reordering a
/// member shifts the integer of every later member, and that changes any value Unity has already
/// serialized as an int.
/// </summary>
public enum levelType
{
	Buttonlayout,slideLayout
}
public enum scorecardstates
{
	show_score,
	show_bestScore,
	show_buttons,
	show_currency,
	None
}
public enum ItemId
{
	/// <summary>
	/// ItemId runs 0 to 2 and HuawEIItemId runs 1 to 3. UIData maps each member of both enums to
	/// the strings "1", "2" and "3" through dictionaries, so these integers are never what gets
	/// sent.
	/// </summary>
	item1 = 0,   //计费点1
	item2 = 1,   //计费点2
	item3 = 2   //计费点3
}
public enum HuawEIItemId
{
	item1 = 1,   //计费点1
	item2 = 2,   //计费点2
	item3 = 3   //计费点3
}
#region 项目
public enum HealthStates
{
	player,  
	Turret,
	WatchTowers,
	Ships,
	terrorist,
	Tanker,
	Boss,
	DestroyedObjects
}
#endregion
public enum FadeType
{
	FadeIn,
	FadeOut,
	Fade0To1to0
}
public enum TargetFindMedhtod
{
	thisObject,
	byCollision,
	byTriggered,
	byTag,
	byName
}
public enum OtherObject
{
	AnyOne,
	SpecifiedName,
	SpecifiedTag
}
public enum TweenerType
{
	Position,
	Scale,
	UIPosition
}
/// <summary>
/// Each curve family has four variants: In, Out, InOut and OutIn. The 41 members are numbered in
/// the order written.
/// </summary>
public enum Ease
{
	Linear,
	EaseInQuad,
	EaseOutQuad,
	EaseInOutQuad,
	EaseOutInQuad,
	EaseInCubic,
	EaseOutCubic,
	EaseInOutCubic,
	EaseOutInCubic,
	EaseInQuart,
	EaseOutQuart,
	EaseInOutQuart,
	EaseOutInQuart,
	EaseInQuint,
	EaseOutQuint,
	EaseInOutQuint,
	EaseOutInQuint,
	EaseInSine,
	EaseOutSine,
	EaseInOutSine,
	EaseOutInSine,
	EaseInExpo,
	EaseOutExpo,
	EaseInOutExpo,
	EaseOutInExpo,
	EaseInCirc,
	EaseOutCirc,
	EaseInOutCirc,
	EaseOutInCirc,
	EaseInElastic,
	EaseOutElastic,
	EaseInOutElastic,
	EaseOutInElastic,
	EaseInBack,
	EaseOutBack,
	EaseInOutBack,
	EaseOutInBack,
	EaseInBounce,
	EaseOutBounce,
	EaseInOutBounce,
	EaseOutInBounce
}
public enum GunType
{
	single,
	Dual,
	triple,
	Quad,
}
public enum BulletStates
{
	Reset,
	start,
	movement,
	Ready,
	End,
	none
}
public enum playerStates{
	idle,
	alive,
	dead,
	none
}
public enum ParticleState
{
	System,
	Emmiter
}
public enum TurretStates
{
	idle,
	attack,
	dead
}
public enum ActionType
{
	GameEvents,
	UnityEvents
}
public enum ButtonType
{
	EventGenerator,
	TargetActiveDeactiveParent,
	TargetActiveOnly,
	ScriptActive,
	ScriptDisable,
	SetPlayerPrefence,
	SetPlayerPrefenceInt,
	OpenUrl,
	ApplicationQuit,
	LoadNextLevel,
	LoadLevel,
	LoadedLevel,
	GamePaused,
	Gameresumed,
	FbLike,
	StopMusic,
	StartMusic,
	PramoteGame,
	OpenReview,
	AceActionScriptCall,
	AceTweenScriptCall,
}
public enum ActionState
{
	OnEnable,
	OnDisable,
	OnTriggerEnter,
	OnTriggerExit,
	OnCollisionEnter,
	OnCollisionExit,
	ScriptCall,
}
/// <summary>
/// Ended is declared after every mission member, so it also holds the highest integer value.
/// </summary>
public enum Missions{
	Destroy_6_Enemies,
	Destroy_6_Towers,
	Destroy_6_Turrets,
	Destroy_2_Boss,
	Destroy_2_Ships,
	Detect_2_Areas,
	Destroy_6_Tanker,
	Destroy_8_Turrets,
	Destroy_10_Tanker,
	Destroy_3_Tankers_And_Destroy_3_Turrets,
	Destroy_3_Tankers_And_Destroy_4_Ships,
	Destroy_5_Turrets_And_Destroy_5_Ships,
	Destroy_5_Ships_And_Destroy_3_Boss,
	Destroy_10_Tanker_And_Destroy_4_Boss,
	Destroy_10_Turrets_And_Destroy_5_Boss,
	Ended
}
public enum TweenType
{
	TweenPosition, // Use tweenPosition
	TweenRotation, // Use tweenRotation
	TweenAlpha,//Use tweenalpha
}
public enum TaskType
{
	Activate,
	Deactivate,
	SendMessage,
	BroadCastMessage,
	AceActionScriptCall,
	DestroyThisObject,
	DestroyTarget,
	PlaySingleShotSound,
	PlayLoopSound,
	StopLoopSound,
	AddCoins,
	AddScore,
	SetPosition,
	SetRotation,
	SetScale,
	SetTransfrom,
	Translate,
	Rotate
}
