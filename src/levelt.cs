/*
 * Enum levelt with six values: west, east, random, rode, tree and stated.
 */
using UnityEngine;

public enum levelt {west,east,random,rode,tree,stated}
