/*
 * Shared enums: enemyinsp's five kinds, AI states, navigation camera modes, water movement types
 * and screen alignment anchors.
 */
using UnityEngine;

public enum enemyinsp { ac, acc, ship ,hilcop ,sub}
public enum AIState { Idle, Patrol, Attacking, TurnPosition }
public enum NavMode { Third, Cockpit, None}
public enum WaterMovementType { directional, island, flowmap, still}
public enum Alignment { None, LeftTop, RightTop, LeftBot, RightBot, MiddleTop, MiddleBot}
