/// <summary>
/// Monster state enums for separate scripts; each starts Idle = 0 and Attack = 1, and four of the
/// six add Dead = 2.
/// </summary>
public enum MonsterState2 {
	Idle,
	Attack,
	Dead
}
public enum MonsterState3 {
	Idle,
	Attack,
	Dead
}
public enum MonsterState33 {
	Idle,
	Attack
}
public enum MonsterState3_1 {
	Idle,
	Attack,
	Dead
}
public enum MonsterState4 {
	Idle,
	Attack,
	Dead
}
public enum MonsterState5 {
	Idle,
	Attack
}
