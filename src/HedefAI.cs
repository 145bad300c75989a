/*
 * Drives a NavMeshAgent target that roams, idles, flees after being shot and dies once enough hits
 * drain its health. Sayac keeps moving donenKutu to a random local offset and making it the
 * destination. FixedUpdate reads flags set by MesafeKontrol, AtesEdildi and short coroutines to
 * choose the walk, idle or run animation. Vuruldu subtracts a weapon power read from PlayerPrefs.
 * Oldu stops all coroutines, plays the death sequence, reports to Settings and destroys the object
 * about seven seconds later.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections;

public class HedefAI : MonoBehaviour
{
    public Transform donenKutu;
    public Transform hedefCanli;
    public NavMeshAgent nav;
    public AudioClip CanliSesi;
    public int satFiy;
    Settings _Settings;
    SilahKontrol _silahKontrol;
    bool atesEdildiBL;
    bool yakinmiBL;
    /// <summary>
    /// Alive flag, cleared only in Oldu; it gates every branch of FixedUpdate and the relaunch of
    /// Sayac.
    /// </summary>
    bool yasiyorBL;
    /// <summary>
    /// Set one second after a shot; together with being near the destination it ends the flee
    /// state.
    /// </summary>
    bool atesKosBL;
    public int ilkCan;
    public int mevCan;
    int silahGucu;
    int secilenSilah;

    //Rastgele Yer
    float _x;
    float _z;
    //Rastgele Yer

    int rsglSure;
    public string hedefAd;
    /// <summary>
    /// True for two seconds after each new destination, so FixedUpdate does not start BostaIE
    /// during that window.
    /// </summary>
    bool ilkV;
    public AudioClip vurulmaSesi;
    public AudioClip dusmeSesi;
    float _audioAyar;


    float yakinMesafe;
    AS_ActionPreset actionPreset;
    //Start##
    void Start()
    {
        // GetFloat returns 0 when the key was never saved, so the volume is silent until a value
        // is stored.
        _audioAyar = PlayerPrefs.GetFloat("_audioAyar");
        GetComponent<AudioSource>().volume = _audioAyar;
        yasiyorBL = true;
        if (yasiyorBL == true)
        {
            StartCoroutine("Sayac");
        }

        secilenSilah = PlayerPrefs.GetInt("secilenSilah");
        silahGucu = PlayerPrefs.GetInt("silahGucu");
        _silahKontrol = GameObject.FindGameObjectWithTag("nguiCam").GetComponent<SilahKontrol>();
        // Health starts from the inspector value ilkCan at Start.
        mevCan = ilkCan;

    }

    void FixedUpdate()
    {

        if (yasiyorBL == true)
        {
            //Mesafe Kontrol
            MesafeKontrol();
        }

        // Walks only while alive, not fleeing and not near the destination; leaving the near state
        // also stops any idle coroutine.
        if (yasiyorBL == true && atesEdildiBL == false && yakinmiBL == false)
        {
            Yuru();
            StopCoroutine("BostaIE");
        }

        if (yasiyorBL == true && yakinmiBL == true && ilkV == false)
        {
            StartCoroutine("BostaIE");
        }

        // Fleeing and not yet near: Kos switches to the run animation and raises speed to 5.
        if (yasiyorBL == true && yakinmiBL == false && atesEdildiBL == true)
        {
            StopCoroutine("BostaIE");
            Kos();

        }
    }

    void MesafeKontrol()
    {
        // The near threshold is 2 while fleeing and 0.5 otherwise; a remaining distance of 1.2
        // counts as near only while fleeing.
        if (atesEdildiBL == true)
        {
            yakinMesafe = 2f;
        }
        else
        {
            yakinMesafe = 0.5f;
        }

        if (nav.remainingDistance < yakinMesafe)
        {
            yakinmiBL = true;
        }
        else
        {
            yakinmiBL = false;
        }

        // A flee ends only once atesKosBL has been set and the agent is near, which puts speed
        // back to 1.
        if (atesKosBL == true && yakinmiBL == true)
        {
            atesEdildiBL = false;
            atesKosBL = false;
            nav.speed = 1;

        }

    }

    //---------------Rastgele Hareket-----------------
    IEnumerator Sayac()
    {

        // Each axis is drawn from -7.5 to 7.5 in the parent space of donenKutu, for example (3.1,
        // 0, -6.4).
        _x = Random.Range(-7.5f, 7.5f);
        _z = Random.Range(-7.5f, 7.5f);
        donenKutu.transform.localPosition = new Vector3(_x, 0, _z);
        nav.SetDestination(donenKutu.position);
        ilkV = true;
        StartCoroutine("ilkVIE");
        // The integer overload of Random.Range excludes its maximum, so the wait lasts 10 to 19
        // seconds.
        rsglSure = Random.Range(10, 20);
        yield return new WaitForSeconds(rsglSure);
        // Sayac restarts itself after each wait, giving a new destination every cycle while the
        // target is alive.
        if (yasiyorBL == true)
        {
            StartCoroutine("Sayac");
        }
        else
        {
            StopCoroutine("Sayac");
        }
    }

    IEnumerator ilkVIE()
    {
        yield return new WaitForSeconds(2);
        ilkV = false;
    }
    //----------------Rastgele Hareket----------------

    void Yuru()
    {
        hedefCanli.GetComponent<Animation>().CrossFade("walk", 0.5f);
    }

    void Kos()
    {
        hedefCanli.GetComponent<Animation>().CrossFade("run", 0.5f);
        nav.speed = 5;
    }

    void OnDrawGizmos()
    {
        Gizmos.color = new Color(1, 1, 0);
        Gizmos.DrawWireSphere(transform.position, 10);
    }


    IEnumerator BostaIE()
    {

        // Random.Range(0, 2) yields 0 or 1, so half the time idle1 fades in at once; after 3
        // seconds it always does.
        int h = Random.Range(0, 2);

        if (h == 1)
        {
            hedefCanli.GetComponent<Animation>().CrossFade("idle1", 1f);
        }
        yield return new WaitForSeconds(3);
        hedefCanli.GetComponent<Animation>().CrossFade("idle1", 1f);
    }
    //-------- KOS----------

    public void AtesEdildi()
    {
        atesEdildiBL = true;
        // Restarting Sayac picks a fresh random destination as soon as the target is shot.
        StopCoroutine("Sayac");
        StartCoroutine("Sayac");
        // The one-second delay keeps the flee from ending at once when the target is already near
        // its old destination.
        StartCoroutine("AtesEdildiIE");

    }

    //------- Kos Baslat  ----------
    IEnumerator AtesEdildiIE()
    {
        yield return new WaitForSeconds(1);
        atesKosBL = true;
    }

    IEnumerator OlumBaslat()
    {
        yield return new WaitForSeconds(10);
        Oldu();
    }
    //Vuruldu----##
    public void Vuruldu()
    {
        GetComponent<AudioSource>().PlayOneShot(vurulmaSesi);
        // The health bar receives the health from before this hit. With ilkCan 100 and silahGucu
        // 30, health goes 70, 40, 10, -20, so the fourth hit calls Oldu.
        _silahKontrol.SaglikCubu(ilkCan, mevCan, silahGucu, hedefAd);
        mevCan -= silahGucu;
        if (mevCan <= 0)
        {
            Oldu();
        }
    }
    //Vuruldu----##

    //Oldu------------------##
    public void Oldu()
    {
        // Stops Sayac and every other running coroutine before the death sequence starts.
        StopAllCoroutines();
        yasiyorBL = false;
        StartCoroutine("OlduIE");
    }

    IEnumerator OlduIE()
    {


        nav.Stop();
        nav.speed = 0;
        hedefCanli.GetComponent<Animation>().CrossFade("death", 0.5f);
        yield return new WaitForSeconds(1f);
        // After one second, Settings on the nguiCam-tagged object is looked up and given satFiy,
        // then KalanZombie is called. The object is destroyed 1 + 1 + 5 seconds after the death
        // animation begins.
        _Settings = GameObject.FindGameObjectWithTag("nguiCam").GetComponent<Settings>();
        _Settings.ArtixPlBL(satFiy);
        _Settings.KalanZombie();
        GetComponent<AudioSource>().PlayOneShot(CanliSesi);
        yield return new WaitForSeconds(1f);
        GetComponent<AudioSource>().PlayOneShot(dusmeSesi);
        yield return new WaitForSeconds(5);
        Destroy(gameObject);

    }
    //Oldu------------------##

}
