/*
 * Counts clicks on this object's collider and each frame shows the count as dollars, compares it
 * with the high score kept in PlayerPrefs, and writes new records, trophy flags and finger flags
 * back. Clicks per second are measured against the static Timer.timeUp, which Timer raises once a
 * second, so a running Timer is needed for the CPS readout. The trophy and finger flags stored
 * here are read by Trophy and zeroed by ResetScore.
 */
using System;
using System.Collections;
[Serializable]
public class ClickCounter : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform clicks;

    public UnityEngine.UI.Text score;

    public bool clicked;

    public int click;

    public int timer;

    public UnityEngine.UI.Text timert;

    public UnityEngine.UI.Text endt;

    public int highscore;

    public bool key;

    public UnityEngine.UI.Text highscoregui;

    public UnityEngine.GameObject cube;

    public bool partSys;

    public UnityEngine.GameObject partsyst;

    public int conTime;

    public bool ConFlag;

    public int clicksOld;

    public int Cps;

    public UnityEngine.UI.Text CPSText;

    public int CPSTimer;

    public int HighACPS;

    public int ACPS;

    public ClickCounter() {
        this.timer = 6000;
        this.conTime = 5;
    }

    public virtual void Start() {
        this.click = 0;
        this.CPSTimer = Timer.timeUp;
    }

    public virtual void Update() {
		// A click count of 12 shows as "$12,000,000".
		this.score.text = "$" + this.click + ",000,000";
		highscore = UnityEngine.PlayerPrefs.GetInt("HighScore");
		HighACPS = UnityEngine.PlayerPrefs.GetInt("ACPS");
		    
		    // HighScore is set to click inside this branch, so it runs only on frames where click
		    // has risen past the stored record.
		    if(click > highscore){
			        // partSys lets the particles switch on only once; they switch off once a
			        // Countdown has set ConFlag, conTime seconds later.
			        if (partSys == false)
			        {
				            partSys = true; 
				            partsyst.SetActive(true);
			        }
			        if(partSys == true)
			        {
				            StartCoroutine(Countdown());
				            if(ConFlag == true)
				            partsyst.SetActive(false);
			        }   
			            
			        if(click>=250)
			        {
				        	UnityEngine.PlayerPrefs.SetInt("BronzeTrophy",1);
			        }
			        if(click>=500)
			        {
				            UnityEngine.PlayerPrefs.SetInt("SilverTrophy",1);
			        }
			        if(click>=650)
			        {
				            UnityEngine.PlayerPrefs.SetInt("GoldTrophy",1);
			        }
			        
			        UnityEngine.PlayerPrefs.SetInt("HighScore", click);
		     
		    }
		    // Integer division by 60: 430 clicks give 7, which earns the bronze and silver finger
		    // flags if 7 beats the stored ACPS.
		    if(click > 0)
		    ACPS = click / 60;
		    if(ACPS > HighACPS)
		    {
			    if(ACPS >=4){
				    UnityEngine.PlayerPrefs.SetInt("BronzeFinger",1);
			    }
			    if(ACPS >=7){
				    UnityEngine.PlayerPrefs.SetInt("SilverFinger",1);
			    }
			    if(ACPS >=10){
				    UnityEngine.PlayerPrefs.SetInt("GoldFinger",1);
			    }
			    UnityEngine.PlayerPrefs.SetInt("ACPS", ACPS);
		    }
		    
            
		
		UnityEngine.PlayerPrefs.Save();

		highscoregui.text = "High Score: \n$" + UnityEngine.PlayerPrefs.GetInt("HighScore") + ",000,000";
        
       if(Timer.timeUp == 0){
			this.Cps = click;
			this.clicksOld = click;
		}
		
		// When Timer's second counter moves past CPSTimer, Cps becomes the clicks since the last
		// tick; for example, 47 minus 40 gives 7.
		if(Timer.timeUp > this.CPSTimer){
			this.CPSTimer = Timer.timeUp;
			this.Cps = click - this.clicksOld;
			this.clicksOld = click;
			
		}
		
		this.CPSText.text = "CPS: " + this.Cps;
        
	}

    public virtual IEnumerator Countdown() {
        yield return new UnityEngine.WaitForSeconds(conTime);
        this.ConFlag = true;
    }

    public virtual void OnMouseDown() {
    	click++;
	}
	
	public virtual void Main() {
	}
    
}
