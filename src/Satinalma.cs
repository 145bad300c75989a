/*
 * Runs an XP shop screen. Start sets up the in-app purchase plugin, requests data for four product
 * ids and shows the "totalXP" balance saved in PlayerPrefs. Each purchase button goes through
 * Satinal, whose callback adds a fixed XP amount to the saved balance on success and returns to
 * the "Magaza" scene. The share buttons pay 500 XP once instead. Scene changes go through
 * LoadLevel, which shows the loadANA overlay before loading asynchronously.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class Satinalma : MonoBehaviour {

    private int totalXp;
    private int eklenecekXp;
    public UILabel totalXpLBL;

    public Transform loadANA;
    public GameObject faceBTN;
    public GameObject tweetBTN;


    /// <summary>
    /// The same four ids serve as iOS product ids and Android SKUs in requestProductData, whose
    /// callback only logs.
    /// </summary>
    private string[] iosProductIds = new string[] {
		"wildhunt_1",
		"wildhunt_2",
		"wildhunt_3",
		"wildhunt_4"
	};

    private string[] androidSkus = new string[] {
		"wildhunt_1",
		"wildhunt_2",
		"wildhunt_3",
		"wildhunt_4"
	};

    void Awake()
    {
        SettInit.Init();
    }

    void Start()
    {

        string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
        
		IAP.init(key);

        IAP.requestProductData(iosProductIds, androidSkus, productList =>
        {
            Debug.Log("Product list received");
        });

        totalXp = PlayerPrefs.GetInt("totalXP");
        totalXpLBL.text = totalXp.ToString() + " xP";

        // A stored flag of 1 means that share reward was already claimed, so its button stays
        // hidden.
        if(PlayerPrefs.GetInt("facePaylas") == 1)
        {
            faceBTN.SetActive(false);
        }

        if (PlayerPrefs.GetInt("tweetPaylas") == 1)
        {
            tweetBTN.SetActive(false);
        }
       
    }
    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            LoadLevel("Magaza");
        }
    }


    public void SatinalBtn1() {
        Satinal(1);
    }

    public void SatinalBtn2() {
        Satinal(2);
    }

    public void SatinalBtn3() {
        Satinal(3);
    }

    public void SatinalBtn4() {
        Satinal(4);
    }

    /// <summary>
    /// Maps button number 1–4 to a product id; any other value leaves productId as an empty string.
    /// </summary>
    public void Satinal(int a)
    {
        Debug.Log(a);
        string productId = string.Empty;
        if (a == 1) {productId = "wildhunt_1";}
        if (a == 2) {productId = "wildhunt_2";}
        if (a == 3) {productId = "wildhunt_3";}
        if (a == 4) {productId = "wildhunt_4";}

                // The callback picks the XP amount from the id: 1000, 5000, 10000 or 20000. For
                // example, buying product 3 with a balance of 2500 saves 12500 under "totalXP"
                // before loading "Magaza". When didSucceed is false nothing is saved.
                IAP.purchaseConsumableProduct(productId, didSucceed => {
            if (productId == "wildhunt_1") {eklenecekXp = 1000;}
            if (productId == "wildhunt_2") {eklenecekXp = 5000;}
            if (productId == "wildhunt_3") {eklenecekXp = 10000;}
            if (productId == "wildhunt_4") {eklenecekXp = 20000;}

            if (didSucceed == true) {
                totalXp = totalXp + eklenecekXp;
                PlayerPrefs.SetInt("totalXP", totalXp);
                //get called after the transaction has completed. didSucceed will be true/false.
                Application.LoadLevel("Magaza");
            }
        });

    }

    public void MagazayaDon() {
        LoadLevel("Magaza");
    }

    void LoadLevel(string levelName)
    {
        loadANA.gameObject.SetActive(true);
        Application.LoadLevelAsync(levelName);
    }

    /// <summary>
    /// Can pay out only once: the flag is saved and the button hidden before BinXp pays 500 XP one
    /// second later.
    /// </summary>
    void FacePaylas() {
        if (PlayerPrefs.GetInt("facePaylas") != 1)
        {
            Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://itunes.apple.com/us/app/wild-hunter/id000000000?l=tr&ls=1&mt=8");  
            PlayerPrefs.SetInt("facePaylas", 1);
            faceBTN.SetActive(false);
            StartCoroutine("BinXp");
        }
    }

    public void TwitPaylas()
    {
        if (PlayerPrefs.GetInt("tweetPaylas") != 1)
        {
            Application.OpenURL("http://twitter.com/home?status=https://itunes.apple.com/us/app/wild-hunter/id000000000?l=tr&ls=1&mt=8");
            PlayerPrefs.SetInt("tweetPaylas", 1);
            tweetBTN.SetActive(false);
            StartCoroutine("BinXp");
        }
    }

    IEnumerator BinXp()
    {
        yield return new WaitForSeconds(1);

        // Rereads the stored balance, so the 500 is added to the latest saved value.
        totalXp = PlayerPrefs.GetInt("totalXP");
        totalXp = totalXp + 500;
        PlayerPrefs.SetInt("totalXP", totalXp);

        MessageBox.Show(Localization.Get("WON") + "\n500xP", MessageBoxType.OnlyOk, AlertType.xP);

        totalXpLBL.text = totalXp.ToString();
    }
}
