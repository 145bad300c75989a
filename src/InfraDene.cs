/*
 * Switches an alternate view on and off while the gun is zoomed, using a post effect picked by the
 * saved scope number plus shader and colour changes on every renderer under the target and scene
 * objects. Start must run before InfraBasla or InfraBitir, since it caches the shaders, the tagged
 * objects, the Gun and the ramp texture they read. HayvanVurulduInfra turns the view off for two
 * seconds, then turns it back on if zoom is still active.
 */
using UnityEngine;
using System.Collections;
using Aubergine;

[RequireComponent(typeof(ColorCorrectionEffect))]
[RequireComponent (typeof (PP_LightWave))]
public class InfraDene : MonoBehaviour {
	
	Shader DifKirmizi;
	Shader DifNormal;
	
	GameObject _stat;
	GameObject _hedef;
	Gun _Gun;

	/// <summary>
	/// Saved scope index: 5 uses PP_LightWave, above 5 uses the colour-ramp effect, and below 5
	/// InfraBasla changes nothing.
	/// </summary>
	int secilenDurbun;

	Texture2D _ramp;

	Color Sari;
	Color Mavi;
	Color Kirmizi;

	void Awake(){
	}
	
	void Start () {
		
		DifKirmizi	= Shader.Find ("GeceGorus/DiffuseK");
		DifNormal	= Shader.Find ("GeceGorus/DiffuseN");
		
		_stat	= GameObject.FindGameObjectWithTag ("_StatTAG");
		_hedef	= GameObject.FindGameObjectWithTag ("_HedefTAG");

		secilenDurbun = PlayerPrefs.GetInt ("secilenDurbun");
		
		_Gun	= GameObject.FindGameObjectWithTag ("gun").GetComponent<Gun>();

		// One ramp per scope, so scope 7 loads Resources/Ramp_7; only the above-5 branch of
		// InfraBasla uses it.
		_ramp	= Resources.Load ("Ramp_" + secilenDurbun) as Texture2D;

		Mavi	= new Color (0.8f, 0.8f, 0.8f);

	}

	public void InfraBasla(){

		if (_Gun.Zooming) {
						
			if(secilenDurbun == 5){
				
				GetComponent<PP_LightWave>().enabled = true;
				
				foreach( Renderer hedefRenderer in _hedef.GetComponentsInChildren<Renderer>() ){
					// Renderers on objects named golge keep their normal shader and colour.
					if(hedefRenderer.gameObject.name != "golge"){
						hedefRenderer.material.shader	= DifKirmizi;
						hedefRenderer.material.SetColor ("_Color", Mavi);
					}
				}
				foreach( Renderer statRenderer in _stat.GetComponentsInChildren<Renderer>() ){
					
					statRenderer.material.color		=	new Color(0.2f, 0.2f, 0.2f);
					
				}
				
				
			}else if(secilenDurbun > 5){
				
				GetComponent<ColorCorrectionEffect>().enabled = true;
				GetComponent<ColorCorrectionEffect>().textureRamp = _ramp;
				
				foreach( Renderer hedefRenderer in _hedef.GetComponentsInChildren<Renderer>() ){
					if(hedefRenderer.gameObject.name != "golge"){
						hedefRenderer.material.shader	= DifKirmizi;
						hedefRenderer.material.SetColor ("_Color", Mavi);
					}
				}
				foreach( Renderer statRenderer in _stat.GetComponentsInChildren<Renderer>() ){
					
					statRenderer.material.color		=	new Color(0.2f, 0.2f, 0.2f);
					
				}
				
			}
			
		}
		
	}
	public void InfraBitir(){
		
		GetComponent<ColorCorrectionEffect>().enabled = false;
		GetComponent<PP_LightWave>().enabled = false;
		
		// Both effects are switched off for every scope, but materials are only restored for scope
		// 5 and up, the scopes InfraBasla changed.
		if (secilenDurbun >= 5) {
						
			foreach( Renderer hedefRenderer in _hedef.GetComponentsInChildren<Renderer>() ){
				if(hedefRenderer.gameObject.name != "golge"){
					hedefRenderer.material.shader	= DifNormal;
					hedefRenderer.material.color		=	new Color(0.5f, 0.5f, 0.5f);
				}
			}
			foreach( Renderer statRenderer in _stat.GetComponentsInChildren<Renderer>() ){
				
				statRenderer.material.color		=	new Color(0.5f, 0.5f, 0.5f);
				
			}
			
		}
		
	}

	IEnumerator Dene(){
		InfraBasla ();
		yield return new WaitForSeconds (5);
		InfraBitir ();
	}
	public void HayvanVurulduInfra()
	{
		StartCoroutine ("HayvanVurulduInfraIE");
	}
	IEnumerator HayvanVurulduInfraIE()
	{
		// The view goes off first, and zoom is checked again after the wait, so the view matches
		// the zoom state two seconds later.
		InfraBitir ();
		yield return new WaitForSeconds (2);
		if (_Gun.Zooming) {
			InfraBasla ();				
		}else{
			InfraBitir ();
		}

	}
}
