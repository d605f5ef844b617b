/*
 * Shows a promotional panel whose title, description, image URL, target link and id are read from
 * PlayerPrefs under the keys in Initial.Constants. Start fills the text fields and starts a
 * coroutine that downloads the image, and Update turns the loading image 10 degrees a frame until
 * that download yields a sprite. Accepting hides the panel, opens the stored link and records the
 * click per id, while cancelling only hides it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Affiliate : MonoBehaviour
{
    public Dialogue m_DialogueFile;

    public Text AffiliateTitle;
    public Image AffiliateImage;
    public Image LoadingImage;
    public Text AffiliateDescription;
    bool loadComplete = false;
    void Start ()
    {
        AffiliateTitle.text = PlayerPrefs.GetString (Initial.Constants.KEY_AFF_TIT, "Bubble Shooting");
        AffiliateDescription.text = PlayerPrefs.GetString (Initial.Constants.KEY_AFF_DES, string.Empty);
        StartCoroutine(coDownloadImage(PlayerPrefs.GetString (Initial.Constants.KEY_AFF_IMG, string.Empty)));
    }
    
    void Update ()
    {
        if (!loadComplete) 
        {
            LoadingImage.GetComponent<RectTransform>().Rotate(new Vector3(0,0,10));
        }
    }

    public void Show ()
    {
        gameObject.SetActive (true);
    }

    public void Hide ()
    {
        gameObject.SetActive (false);
    }

    void ResetAnimationParameters ()
    {
        
    }

    IEnumerator coDownloadImage(string url) {
        WWW imageURLWWW = new WWW(url);
        yield return imageURLWWW;
        // The 2x2 size is only a starting size, because LoadImage resizes the texture to the
        // decoded image.
        Texture2D texture = new Texture2D(2, 2);
        // A network error or bytes that fail to decode leave the spinner running and the previous
        // sprite in place.
        if (string.IsNullOrEmpty(imageURLWWW.error) && texture.LoadImage(imageURLWWW.bytes)) {
            Sprite spriteFromWWW = Sprite.Create(texture, 
                new Rect(0, 0, texture.width, texture.height), 
                new Vector2(0,0));
            // Set only once a sprite is built; with no image the spinner stays visible and keeps
            // turning.
            loadComplete = true;
            LoadingImage.gameObject.SetActive (false);
            AffiliateImage.sprite = spriteFromWWW;
        }
        imageURLWWW.Dispose();
        yield return null;
    }
    public void OnCancelButtonPressed ()
    {
        Hide ();
    }

    public void OnAcceptButtonPressed ()
    {
        Hide ();
        // The dialogue's Android review URL is used only when no action link is stored.
        string actionDefaultUrl = m_DialogueFile.Android.ReviewUrl;
        Application.OpenURL (PlayerPrefs.GetString(Initial.Constants.KEY_AFF_ACT, actionDefaultUrl));
        string idAff = PlayerPrefs.GetString(Initial.Constants.KEY_AFF_ID, string.Empty);
        // The flag key is the prefix plus the stored id, so each id gets its own click flag.
        PlayerPrefs.SetInt ("Click_Aff_id_"+idAff, 1);
    }
}
