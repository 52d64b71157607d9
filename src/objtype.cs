/*
 * Enum objtype: four plain values a to d, then four level values.
 */
using UnityEngine;
 

public enum objtype {a,b,c,d ,level1,level2,level3,level4}
