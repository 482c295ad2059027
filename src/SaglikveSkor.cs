using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/** this code is all about player health, When it gets hit by a fish, icon will turn red and lose health.
 When health is zero, the game will end and show game complete text.*/
public class SaglikveSkor : MonoBehaviour
{

    public Image saglikBari;
    int saglik;
    public int maksimumSaglik=100;

    int miktar;
    public GameObject Gameover;

    public ScoreSave lvlman;
    public int gemPoins=1;
    /// <summary>
    /// Starts at 1 so the bar target is full even before Start computes it.
    /// </summary>
    float saglikOrani = 1f;

    public Color doluSaglikRenk = Color.green;
    public Color bitmisSaglikRenk = Color.red;
    public GameObject[] GameOverKaybetDizi;

    public GameObject[] BaslangicNesnleriAcma;

    public bool HeartPointMove , FishGoldCointMove, FishGreenCointMove, PlayerSharkAgiz;
    int sonTemas;




    // Use this for initialization
    void Start()
    {
        // Health always starts at the inspector's maksimumSaglik, not a saved value.
        saglik = maksimumSaglik;
        SaglikBariGuncelle();
    }

    /// <summary>
    /// Each fixed step moves the fill a quarter of the remaining gap. For example, from 1 toward
    /// 0.67 it goes 1, 0.9175, 0.856, so the bar eases instead of jumping.
    /// </summary>
    void FixedUpdate()
    {
        //visual HP bar, slowly decrease the fillAmount for hp bar image
        saglikBari.fillAmount = 
        Mathf.Lerp(saglikBari.fillAmount,saglikOrani,0.25f);  
        
        // Lerp never passes its target, so the fill only drops below 0.01 once health is 0. The
        // panel is re-shown on every step after that.
        if(saglikBari.fillAmount <= 0.01f)
        {
            Gameover.SetActive(true);
           foreach(GameObject  GOLost in GameOverKaybetDizi)
           {
              GOLost.SetActive(false);      
           }
        }
       
    }

////Oyun Baþýnda Açýlacak Nesneler
public void BaslangicNesnleriAcmaF()
{
     foreach(GameObject Acilacak in BaslangicNesnleriAcma)
           {
              Acilacak.SetActive(true);      
           }

}


    /// <summary>
    /// Unity runs this message as a coroutine, so each trigger starts its own independent run.
    /// </summary>
    public IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        int temas = ++sonTemas;
        //when player hits an obstacle, lose health
        if (other.gameObject.tag == "Disari")
        { HeartPointMove = true;  SagligiDegistir(-2) ;

            SpriteRenderer rend =GetComponent<SpriteRenderer>();

            // Two flashes of 0.2 s each, 0.4 s in all, before the flag timers at the end begin.
            for (int i = 0; i < 2; i++)
            {
               // In 0.2 sec it changes sprite's color to white, another words normal color. 
                rend.color = new Color (255f, 255f, 255f, 255f);
                yield return new WaitForSeconds(0.1f);
                //will change it back to dark color.
                rend.color = new Color(0.5f,0.5f,0.5f,1f);
                yield return new WaitForSeconds(0.1f);
                //set it back to normal color
                rend.color = new Color (255f, 255f, 255f, 255f);
                    }
        }
       
        // SagligiDegistir clamps health, so 90 + 20 gives 100, not 110.
        if (other.gameObject.tag == "Heart")
        { 
        //player hit by a red heart shape, gain 20 health
        HeartPointMove = true; Destroy(other.gameObject); SagligiDegistir(20);
   
        }

        if (other.gameObject.tag == "FishGold")
        {
            // These flags stay true until the timed resets at the end of this coroutine.
            PlayerSharkAgiz = true;  FishGoldCointMove = true;  //attached script will count one point each time get hit by a fish
            lvlman.AddPoint(gemPoins);  Destroy(other.gameObject);
             
         }
        if (other.gameObject.tag == "FishGreen")
        {
            PlayerSharkAgiz = true;  FishGreenCointMove = true;  //attached script will count one point each time get hit by a fish
            lvlman.AddPoint(gemPoins);  Destroy(other.gameObject);
             
         }

        // From full 100, a red shark leaves 67, then 34, then 1; the fourth hit ends the game.
        if (other.gameObject.tag == "RedShark")
        {
         HeartPointMove = true;  SagligiDegistir(-33);  Destroy(other.gameObject); 

              SpriteRenderer rend =GetComponent<SpriteRenderer>();

            for (int i = 0; i < 2; i++)
            {
               // In 0.2 sec it changes sprite's color to white, another words normal color. 
                rend.color = new Color (255f, 255f, 255f, 255f);
                yield return new WaitForSeconds(0.1f);
                //will change it back to dark color.
                rend.color = new Color(0.5f,0.5f,0.5f,1f);
                yield return new WaitForSeconds(0.1f);
                //set it back to normal color
                rend.color = new Color (255f, 255f, 255f, 255f);
                    }
        }
        
        // The flags reset 0.3 s, 1.3 s and 4.3 s after this point, whatever the tag was, unless a later
        // trigger has come; then its own run resets them.
        yield return new WaitForSeconds(0.3f);
       if (temas == sonTemas) PlayerSharkAgiz = false;
        yield return new WaitForSeconds(1f);
        if (temas == sonTemas) { FishGoldCointMove = false; FishGreenCointMove = false; }
        yield return new WaitForSeconds(3f);
        if (temas == sonTemas) HeartPointMove = false;
    }

    //Player Saðlýk durumunu deðiþtirmek için yapýlan script
    public void SagligiDegistir(int miktar)
    {
        //Player ýn canýný yüklediðimiz miktar kadar azaltýr yanýda bunu MaksimumSaglik ile sýnýrlandýrýr
        //Bõylece saglik bar ýmýzýn(Image) dolma oraný deðiþtirilmiþ olur
        saglik += miktar;
        //Mathf.Clamp: Kýsaca verdiðimiz sayýyý belirlenen iki rakamýn arasýna sýnýrlar miktar artsa veya azalsa bile :D
        saglik = Mathf.Clamp(saglik, 0, maksimumSaglik);
        SaglikBariGuncelle();
    }
    //SaglikBarý görsel olarak güncellememiz gerekiyor
    private void SaglikBariGuncelle()
    {
        //Kýsaca bu oran 1 olduðu zaman Saglik bar ýmýz(Image) tam doludur mesela 10000 li can aldýk maksializedi 10000 den . 
        //bu durumda saglikOrani ise 1 olur Eðer canýmýz 0. ettiyse bu oran 0 olur ki 0 bar durumu da bitmis oluyor
        //Maksimum canýmýz vs deðersler text ile de gösterilebilir sadece bu oraný kullanarak barýmýzýn dolma durumu
        //ayarlanýyor...
        // doluSaglikRenk ==> Yeþil renk  bitmisSaglikRenk ==> Kýrmýzý renk
       

        saglikOrani = 1f * saglik / maksimumSaglik;
        // 1f * makes this float division: 67 / 100 gives 0.67, and the colour sits 67% of the way
        // from red to green.
        saglikBari.color = Color.Lerp(bitmisSaglikRenk , doluSaglikRenk, saglikOrani);
    }
    
}
