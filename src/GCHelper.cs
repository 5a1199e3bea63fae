/*
 * Achievement helper in which only ACHIEVEMENT_PREFIX carries data, chosen once from
 * Constantes.BOUNTY. Login calls its callback at once with false, and LoadAchievements calls its
 * callback with null. The report, save and show methods have empty bodies.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections;

public static class GCHelper
{
    /// <summary>
    /// Evaluated once, when the class is first used.
    /// </summary>
    public static readonly string ACHIEVEMENT_PREFIX = Constantes.BOUNTY ? "bountyhunter_achievement_" : "zombieslayer_achievement";
    /// <summary>
    /// Joins two values with a hyphen: formatting "x" and 3 gives "x-3".
    /// </summary>
    private const string ACHIEVEMENT_FORMAT = "{0}-{1}";

    public static void Login(Action<bool> callback) {
		callback(false);
    }

    private static IEnumerable<IAchievement> GetStartedAchievements() {
        yield return null;
    }

    public static void LoadAchievements(Action<IAchievement[]> callback) {
        callback(null);
    }

    private static IAchievement[] Merge(IAchievement[] left, IAchievement[] right) {
		return null;
    }

    public static void ReportProgress(int index, double progress) {
    }
    private static void ReportProgress(string id, double progress) {
    }
    private static void SaveInPlayerPrefs(int index, double progress) {
    }

    private static void SaveInPlayerPrefs(string id, double progress) {
    }

    public static void ShowAchievements() {
    }
}
