/*
 * Holds game-balance values as static fields that any script can read or change at runtime. Each
 * per-level array has six entries, one for each index from 0 to 5.
 */
using UnityEngine;

public static class Config{
    public static float bulletSpeed = 1.4f;
    public static int[] ActionsOnLvl = new int[]{3, 4, 5, 8, 9, 11 };
    public static int[] HealthOnLvl = new int[]{5, 6, 9, 10, 11, 13 };
    public static int[] HealthPerHealOnLvl = new int[]{1, 1, 1, 2, 3, 3 };
    public static int[] DamageOnLvl = new int[]{1, 2, 3, 4, 5, 6 };
    public static int[] CubeDurabilityOnLvl = new int[]{2, 3, 3, 4, 4, 5 };
    public static int[] MinersCountOnLvl = new int[]{1, 2, 4, 6, 7, 8 };
    public static int[] MinePerSecondOnLvl = new int[]{1, 1, 1, 2, 2, 3 };
    public static int maxLvlMinePerSecond = 6;
    /// <summary>
    /// These maximum-level fields have no initializer here, so they read 0 until something assigns
    /// them.
    /// </summary>
    public static int maxLvlActions;
    public static int maxLvlHealth;
    public static int maxLvlDamage;
    public static int maxLvlCubes;
    public static int maxLvlMiners;
}
