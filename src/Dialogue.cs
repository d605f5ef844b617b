/*
 * Holds per-platform settings as a Unity asset, with one AdsConfigElement each for iOS and
 * Android, each nesting ad-unit and review-prompt values; it carries no logic, only field
 * defaults.
 */
using System;
using UnityEngine;

public class Dialogue : ScriptableObject
{
	public AdsConfigElement Ios;
	public AdsConfigElement Android;
	public string ConfigUrl;
	public string AppName = "FENROVO";
	public string MainScene = "MainScene";
}

/// <summary>
/// Marked Serializable so Unity stores these nested values inside the asset and shows them in the
/// inspector.
/// </summary>
[Serializable]
public class AdsConfigElement
{
	public string ReviewUrl;
	public string MoreAppUrl;
	public AdmobConfigElement Admob;
	public ReviewElement Review;
}

[Serializable]
public class ReviewElement
{
	public string AppID;
	public int DayLimit;
	public int UserEventLimit;
	public bool Enabled = true;
	public int LaunchLimit = 2;
	public int DayForReminding = 1;
	public int LaunchForReminding = 2;
	public bool TryPromptWhenInit = true;
}

[Serializable]
public class AdmobConfigElement
{
	public InterstitialElement AdsInterstitial;
	public BannerElement AdsBanner;
	public bool Test = true;
}

[Serializable]
public class InterstitialElement
{
	public string ID;
	public bool Enabled = true;
	/// <summary>
	/// Because it is readonly, Unity does not serialize it, so the value stays fixed in code.
	/// </summary>
	public readonly string Type = "interstitial";
}

public enum Alignments
{
	Top,
	Bottom
}

[Serializable]
public class BannerElement
{
	public string ID;
	public Alignments Alignment;
	public bool Enabled = true;
	public readonly string Type = "banner";

	public int Width = 320;
	public int Height = 50;
}
