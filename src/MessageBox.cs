/*
 * A single popup, built from child objects that Awake caches into static fields, shows a localized
 * message with a button layout, icon and sound chosen by the caller. Show is static and needs that
 * Awake to have run; Show with type None closes the popup, which is how Dismiss works. Callers
 * subscribe to messageOk or messageCancel after Show, because every Show clears both. Button
 * clicks reach BtnOk and BtnCancel, which go through Ok and Cancel: take the handler, close the
 * box, then run it.
 */
using UnityEngine;

public enum MessageBoxType
{
	None,
	OkCancel,
	YesNo,
	OnlyOk,
	OnlyCancel,
	Wait
}

public enum AlertType
{
	None,
	Info,
	Question,
	Warning,
	Stars,
	Coin,
	Cristal,
	Unlem,
	MermiBitti,
	xP
}

public class MessageBox : MonoBehaviour {

	//Sesler
	private static AudioClip infoSound = null;
	private static AudioClip questionSound;
	private static AudioClip warningSound;
	public static AudioClip failSound;
	
	
	//Ana GameObject
	GameObject silahAna;

	//Diğer objeler
	private static GameObject messageBox;

	private static GameObject btnOk;
	private static GameObject btnCancel;
	private static GameObject waiting;

	private static UILabel messageText;
	private static UILabel btnOkLabel;
	private static UILabel btnCancelLabel;

	private static UISprite messageIcon;
	
	private static Animation anim;
	
	//Message Box olayları
	public static event System.Action messageOk;
	/// <summary>
	/// Both events are cleared at the start of each Show, so they hold only handlers attached for
	/// the box currently shown.
	/// </summary>
	public static event System.Action messageCancel;
	
	/// <summary>
	/// Last type passed to Show; None after a Dismiss.
	/// </summary>
	public static MessageBoxType messageType;

	/// <summary>
	/// The children Popup, ButtonOk, ButtonCancel, Waiting, Text and Icon must exist, or FindChild
	/// returns null and the access that follows throws.
	/// </summary>
	void Awake(){
		//Sesleri yükleme
		infoSound	= Resources.Load("Sounds/click") as AudioClip;
		questionSound = Resources.Load ("Sounds/alert") as AudioClip;
		warningSound = Resources.Load ("Sounds/warning") as AudioClip;

		messageBox	= this.transform.FindChild ("Popup").gameObject;
		
		btnOk		= messageBox.transform.FindChild ("ButtonOk").gameObject;
		btnCancel	= messageBox.transform.FindChild ("ButtonCancel").gameObject;
		waiting		= messageBox.transform.FindChild ("Waiting").gameObject;

		messageText	= messageBox.transform.FindChild ("Text").GetComponent<UILabel>();

		btnOkLabel		= btnOk.transform.FindChild ("Text").GetComponent<UILabel>();
		btnCancelLabel	= btnCancel.transform.FindChild ("Text").GetComponent<UILabel>();

		messageIcon	= messageBox.transform.FindChild ("Icon").GetComponent<UISprite>();

		anim	= GetComponent<Animation>();

	}
	
	void Start () {
		silahAna		= GameObject.FindWithTag ("silahAna");	
	}
	
	/// <summary>
	/// messageKey is a Localization key, not the text shown.
	/// </summary>
	public static void Show (string messageKey, MessageBoxType type, AlertType alert)
	{
		
		ResetEvents();
		
		MessageBox.messageType = type;
		
		if (type != MessageBoxType.None) 
		{
			
			anim.Play ("popupOpen");
			
			messageText.text	= Localization.Get (messageKey);
			
			// All three controls are hidden first, so each type turns on only what it needs.
			btnOk.SetActive (false);
			btnCancel.SetActive (false);
			waiting.SetActive (false);
			
			if (type == MessageBoxType.OkCancel) 
			{
				
				// Two buttons sit at x = 100 for Ok or Yes and x = -100 for Cancel or No, keeping
				// their y and z.
				btnOk.transform.localPosition		= new Vector3 (100,btnOk.transform.localPosition.y,btnOk.transform.localPosition.z);
				btnCancel.transform.localPosition	= new Vector3 (-100,btnCancel.transform.localPosition.y,btnCancel.transform.localPosition.z);
				
				btnOkLabel.text			= Localization.Get ("Ok");
				btnCancelLabel.text		= Localization.Get ("Cancel");
				
				btnOk.SetActive (true);
				btnCancel.SetActive (true);
				
			} else if (type == MessageBoxType.YesNo) 
			{
				
				btnOk.transform.localPosition		= new Vector3 (100,btnOk.transform.localPosition.y,btnOk.transform.localPosition.z);
				btnCancel.transform.localPosition	= new Vector3 (-100,btnCancel.transform.localPosition.y,btnCancel.transform.localPosition.z);
				
				btnOkLabel.text		= Localization.Get ("Yes");
				btnCancelLabel.text	= Localization.Get ("No");
				
				btnOk.SetActive (true);
				btnCancel.SetActive (true);
				
				// Of all the types, only yes/no also sets Time.timeScale back to 1.
				Time.timeScale	=	1;
				
			}else if(type == MessageBoxType.OnlyOk){
				
				// A single button is centred at x = 0.
				btnOk.transform.localPosition		= new Vector3 (0,btnOk.transform.localPosition.y,btnOk.transform.localPosition.z);
				btnOkLabel.text		= Localization.Get ("Ok");
				btnOk.SetActive (true);
				
			}else if(type == MessageBoxType.OnlyCancel){
				
				btnCancel.transform.localPosition		= new Vector3 (0,btnCancel.transform.localPosition.y,btnCancel.transform.localPosition.z);				
				btnCancelLabel.text	= Localization.Get ("Cancel");					
				btnCancel.SetActive (true);
				
			} else if (type == MessageBoxType.Wait) {
				
				waiting.SetActive (true);
				
			}
			
			
			// The icon is hidden only for Info; None and Cristal show it without setting a sprite,
			// so it keeps the previous box's sprite.
			messageIcon.gameObject.SetActive (alert != AlertType.Info);
			
			if (alert == AlertType.Info) {
				
				// This overload of PlayOneShot stays silent while the loaded scene is named
				// Magaza.
				SoundManager.PlayOneShot(infoSound);

			} else if (alert == AlertType.Question) {
					
					// PlayOneShotUnlem plays failSound on the shared music source; Warning, Stars
					// and Coin play no sound.
					SoundManager.PlayOneShotUnlem();
					messageIcon.spriteName = "mesaj_icon_soru";
					messageIcon.MakePixelPerfect ();

			} else if (alert == AlertType.Warning) {
				
					messageIcon.spriteName = "mesaj_icon_dikkat";
					messageIcon.MakePixelPerfect();
					
			}else if(alert == AlertType.Stars){
				
					messageIcon.spriteName = "mesaj_icon_yildizlar";
					messageIcon.MakePixelPerfect();	
								
			}else if(alert == AlertType.Coin){
				
					messageIcon.spriteName = "mesaj_icon_altin";
					messageIcon.MakePixelPerfect();								
			}
			else if(alert == AlertType.xP){
				SoundManager.PlayOneShotUnlem();
				
				messageIcon.spriteName = "paraIkon";
			}
			else if(alert == AlertType.Unlem){
				SoundManager.PlayOneShotUnlem();
				
				messageIcon.spriteName = "mesaj_icon_unlem";
				messageIcon.MakePixelPerfect();
			}else if(alert == AlertType.MermiBitti){
				SoundManager.PlayOneShotUnlem();
				
				messageIcon.spriteName = "mesaj_icon_mermi";
				messageIcon.MakePixelPerfect();
			}
			
		} else
		{
			// For None only the close animation plays; label, buttons and icon keep their last
			// state.
			anim.Play("popupClose");
		}
	}
	
	public static void Dismiss()
	{
		
		MessageBox.Show (string.Empty, MessageBoxType.None, AlertType.None);
		
	}
	
	/// <summary>
	/// Called first in every Show, Dismiss included, so any handler attached before Show is
	/// dropped.
	/// </summary>
	private static void ResetEvents()
	{
		if (MessageBox.messageCancel != null) {
			
			MessageBox.messageCancel = null;
			
		}
		
		if (MessageBox.messageOk != null) {
			
			MessageBox.messageOk = null;
			
		}
	
	}
	
	/// <summary>
	/// The handler is taken before Dismiss, which goes through Show and clears all handlers, and runs
	/// after it, so each fires at most once per box and a box that it opens stays shown.
	/// </summary>
	public static void Ok()
	{
		System.Action ok = MessageBox.messageOk;
		MessageBox.Dismiss ();
		
		if (ok != null) {
			
			ok.Invoke ();
			
		}
		
	}
	
	public static void Cancel()
	{
		// Same order as Ok: take the handler, dismiss, then invoke, so a box opened by the handler
		// stays shown.
		System.Action cancel = MessageBox.messageCancel;
		MessageBox.Dismiss ();
		
		if (cancel != null) {
			
			cancel.Invoke ();
			
		}
		
	}
	
	public void BtnOk(){
		MessageBox.Ok ();

	}

	public void BtnCancel(){
		
		// Game time is set back to 1 before the cancel handler runs.
		Time.timeScale = 1;
		MessageBox.Cancel ();

	}
	
}
