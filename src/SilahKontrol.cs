using UnityEngine;

/// <summary>
/// The weapon controls of the control panel, beside Settings and Pause on the "nguiCam" object.
/// </summary>
public class SilahKontrol : MonoBehaviour {

	public UILabel hedefAdLBL;
	public UISprite saglikSPR;

	Settings _Settings;
	Gun _Gun;
	InfraDene _InfraDene;

	void Start () {
		_Settings	= GetComponent<Settings>();
		_Gun		= GameObject.FindGameObjectWithTag ("gun").GetComponent<Gun>();
		_InfraDene	= FindObjectOfType<InfraDene>();
	}

	/// <summary>
	/// Fires one bullet while any are left; an empty gun does nothing.
	/// </summary>
	public void AtesEt(){
		if (_Settings.mevcutMermi > 0) {
			_Settings.mevcutMermi -= 1;
			_Settings.KalanMermi (_Settings.mevcutMermi);
			_Gun.Shoot ();
		}
	}

	public void ZoomBasla(){
		_Gun.Zooming = true;
		_InfraDene.InfraBasla ();
	}

	public void ZoomBitir(){
		_Gun.Zooming = false;
		_InfraDene.InfraBitir ();
	}

	/// <summary>
	/// Shows the animal's name and its health after this hit, not below 0, out of ilkCan.
	/// HedefAI calls it before it takes the hit off mevCan.
	/// </summary>
	public void SaglikCubu(int ilkCan, int mevCan, int silahGucu, string hedefAd){
		hedefAdLBL.text			= hedefAd;
		saglikSPR.fillAmount	= Mathf.Max (mevCan - silahGucu, 0) / (float)ilkCan;
	}
}
