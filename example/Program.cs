// The engine's part for the affiliate popup. Usage: accept|cancel <review link>
using UnityEngine;
using UnityEngine.UI;

// args[0] picks accept or cancel and args[1] is the review link; with fewer than two arguments the
// indexing throws.
var popup = Program.BuildPopup(args[1]);
popup.Show();
// Each frame runs every behaviour on an active object: Start once, then Update, then one step of
// each coroutine.
Engine.RunFrames(10);
// sprite is null until an image is set, so texture stays null and "Image: none" is printed.
var texture = popup.AffiliateImage.sprite?.texture;
var spinner = popup.LoadingImage.gameObject;
Console.WriteLine($"Title: {popup.AffiliateTitle.text}\nDescription: {popup.AffiliateDescription.text}");
Console.WriteLine(texture == null ? "Image: none" : $"Image: {texture.width}x{texture.height}");
Console.WriteLine($"Spinner shown: {spinner.activeSelf}, turned {spinner.GetComponent<RectTransform>().eulerAngles.z} degrees");
if (args[0] == "accept")
	popup.OnAcceptButtonPressed();
else
	popup.OnCancelButtonPressed();
Console.WriteLine("Popup shown: " + popup.gameObject.activeSelf);

public partial class Program
{
	public static Affiliate BuildPopup(string reviewUrl)
	{
		var popup = new GameObject().AddComponent<Affiliate>();
		// Created hidden, so frames run before Show skip it.
		popup.gameObject.SetActive(false);
		popup.AffiliateTitle = new GameObject().AddComponent<Text>();
		popup.AffiliateDescription = new GameObject().AddComponent<Text>();
		popup.AffiliateImage = new GameObject().AddComponent<Image>();
		popup.LoadingImage = new GameObject().AddComponent<Image>();
		popup.m_DialogueFile = ScriptableObject.CreateInstance<Dialogue>();
		popup.m_DialogueFile.Android = new AdsConfigElement { ReviewUrl = reviewUrl };
		return popup;
	}
}
