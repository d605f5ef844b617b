/*
 * Tests the popup against saved prefs: each test writes prefs text to its own temp file, points
 * PLAYERPREFS_FILE at it, captures console output, then shows the popup and runs three frames.
 * Tests cover text, image and spinner, and what accept and cancel open and store.
 */
using UnityEngine;
using Xunit;

// One class: the prefs file is process-wide.
public class AffiliateTests
{
	readonly string prefs = Path.GetTempFileName();
	readonly StringWriter output = new();

	Affiliate ShowPopup(string savedPrefs)
	{
		// Each call overwrites the prefs file; output keeps collecting across calls.
		File.WriteAllText(prefs, savedPrefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Console.SetOut(output);
		var popup = Program.BuildPopup("https://review.example/app");
		popup.Show();
		Engine.RunFrames(3);
		return popup;
	}

	[Fact]
	public void ShownPopupFillsTitleAndDescription()
	{
		var popup = ShowPopup("key_tit=Tower Climb\nkey_des=Dodge birds\n");
		Assert.Equal(("Tower Climb", "Dodge birds"), (popup.AffiliateTitle.text, popup.AffiliateDescription.text));
	}

	[Fact]
	public void SavedImageGivesSpriteAndHidesSpinnerElseSpinnerTurns()
	{
		var png = Path.GetTempFileName();
		File.WriteAllBytes(png, [137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 3, 0, 0, 0, 2]);
		var popup = ShowPopup("key_img=" + new Uri(png));
		var texture = popup.AffiliateImage.sprite.texture;
		Assert.Equal((3, 2, false), (texture.width, texture.height, popup.LoadingImage.gameObject.activeSelf));

		popup = ShowPopup("");
		var spinner = popup.LoadingImage.GetComponent<RectTransform>();
		var turned = spinner.eulerAngles.z;
		Engine.RunFrames(1);
		// With empty prefs the title is expected to be Bubble Shooting, no sprite set, and the
		// spinner visible and turning each frame.
		Assert.Equal((null, "Bubble Shooting", true), (popup.AffiliateImage.sprite, popup.AffiliateTitle.text, spinner.gameObject.activeSelf));
		Assert.True(spinner.eulerAngles.z > turned);
		// The prefs file lacks the PNG signature LoadImage checks, so no sprite is expected.
		Assert.Null(ShowPopup("key_img=" + new Uri(prefs)).AffiliateImage.sprite);
	}

	[Fact]
	public void AcceptOpensSavedLinkElseReviewLinkAndRecordsClick()
	{
		var popup = ShowPopup("key_act=https://store.example/offer\nkey_aid=42");
		popup.OnAcceptButtonPressed();
		Assert.False(popup.gameObject.activeSelf);
		Assert.Contains("Click_Aff_id_42=1", File.ReadAllLines(prefs));

		ShowPopup("").OnAcceptButtonPressed();
		// The second popup has no saved link, so accept is expected to open the review link
		// BuildPopup received.
		Assert.Equal("OpenURL https://store.example/offer\nOpenURL https://review.example/app\n", output.ToString());
	}

	[Fact]
	public void CancelHidesOpensNothingStoresNothing()
	{
		var popup = ShowPopup("key_aid=42");
		popup.OnCancelButtonPressed();
		Assert.Equal((false, "", "key_aid=42"), (popup.gameObject.activeSelf, output.ToString(), File.ReadAllText(prefs)));
	}
}
