/*
 * Runs the results screen shown after a run. Update steps a timed state machine that reveals the
 * stat labels and then counts the score, the distance and their sum up from zero. OnGUI draws
 * everything the current state has reached by falling through its switch cases from later states
 * to earlier ones. When counting ends, the totals are reported and the player can retry, exit, or
 * post a summary message to Facebook or Twitter. Each service's post state becomes InProgress on a
 * click and then Success or NotAttempted when the plugin events fire, and each outcome starts a
 * slide-in notification panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameReview : MonoBehaviour {
    public GUISkin nakedSkin;
    public Texture PanelTexture;
    public Texture[] numberImage;
    public Texture[] postingTimerAnim;
    public Texture TotalScoreTexture;
    Vector2 TotalScoreTextPos;
    public Texture TotalDistTexture;
    Vector2 TotalDistTextPos;
    public Texture TotalTexture;
    Vector2 TotalTextPos;
    /// <summary>
    /// Seconds a notification panel stays up. Success and failure handlers set a panel timer to
    /// this value, and UpdateNotifyPanel counts it down to zero.
    /// </summary>
    public float NotifyPanelTime = 3.0f;
    Vector2 RetryButtonPos;
    Vector2 ExitButtonPos;
    Vector2 FacebookButtonPos;
    Vector2 TwitterButtonPos;
    /// <summary>
    /// Size of the Exit button. Retry and Exit positions are both centred using this size, but the
    /// Retry button itself is drawn 140 scaled units square.
    /// </summary>
    Vector2 ButtonDimensions;
    /// <summary>
    /// Size of the Facebook and Twitter buttons, 166 by 91 before scaling.
    /// </summary>
    Vector2 SmallButtonDimensions;
    /// <summary>
    /// Offset from a social button's top-left corner to where the spinner is drawn while a post is
    /// in progress.
    /// </summary>
    Vector2 PostTimerOffset;
    /// <summary>
    /// Counts OnGUI calls while a post is in progress. Dividing it by 4 picks a postingTimerAnim
    /// image, so each image stays up for four calls.
    /// </summary>
    int TwitterTimerAnimFrame;
    int FacebookTimerAnimFrame;
    public Texture RetryOptionIcon;
    public Texture ExitOptionIcon;
    public Texture ReviewResultsText;
    public Texture FacebookLogin;
    public Texture FacebookPost;
    public Texture FacebookDone;
    public Texture FacebookSending;
    public Texture FacebookRetry;
    public Texture FacebookPostPanel;
    public Texture TwitterPostPanel;
    public Texture FailedPostPanel;
    public Texture TwitterLogin;
    public Texture TwitterPost;
    public Texture TwitterDone;
    public Texture TwitterSending;
    public Texture TwitterRetry;
    /// <summary>
    /// Values shown on screen. Update counts them up during the Number states, and the final
    /// distance and total are what get reported and posted.
    /// </summary>
    int ScoreDisplayed;
    int DistanceDisplayed;
    int TotalDisplayed;
    /// <summary>
    /// Countdown timers for the three notification panels. A panel is drawn only while its timer is
    /// above zero.
    /// </summary>
    float FacebookSuccessPanelTimer;
    float TwitterSuccessPanelTimer;
    float FailedPanelTimer;
	float fScale;
    /// <summary>
    /// Per-service post progress. There is no failure value: a failed post returns to NotAttempted,
    /// so the Post button is offered again.
    /// </summary>
    enum ePostingState
    {
        NotAttempted,
        Success,
        InProgress,
    }
    ePostingState eFacebookState;
    ePostingState eTwitterState;
    /// <summary>
    /// Hides the in-game timer and HUD, lays out the screen and enters the Start state. Update then
    /// advances the reveal on the next frame.
    /// </summary>
    void Start()
    {
        Debug.Log("Starting Game review screen");
        eFacebookState = ePostingState.NotAttempted;
        eTwitterState = ePostingState.NotAttempted;
        GameObject.Find("Timer").GetComponent<TimerScript>().SetVisible(false);
        GameObject.Find("GUI").GetComponent<GUIScript>().SetGUIVisible(false);
		UpdatePositionsOfThings();
        SetState(eReviewState.Start);
		fScale = GameObject.Find("GUI").GetComponent<GUIScript>().GetScale();
        TwitterTimerAnimFrame = 0;
        FacebookTimerAnimFrame = 0;
        FacebookSuccessPanelTimer = 0.0f;
        TwitterSuccessPanelTimer = 0.0f;
        FailedPanelTimer = 0.0f;
    }

    /// <summary>
    /// Subscribes to the static Android plugin events that report the result of a post. The
    /// matching removals in OnDisable stop the static events from calling into this component after
    /// it is disabled or destroyed.
    /// </summary>
    void OnEnable(){
        TwitterAndroidManager.requestSucceededEvent += twitterAndroidRequestSucceededEvent;
        TwitterAndroidManager.requestFailedEvent += twitterAndroidRequestFailedEvent;
        FacebookAndroidManager.graphRequestDidSucceedEvent += facebookAndroidGraphRequestDidSucceedEvent;
        FacebookAndroidManager.graphRequestDidFailEvent += facebookAndroidGraphRequestDidFailEvent;
    }


    void OnDisable(){
        TwitterAndroidManager.requestSucceededEvent -= twitterAndroidRequestSucceededEvent;
        TwitterAndroidManager.requestFailedEvent -= twitterAndroidRequestFailedEvent;
        FacebookAndroidManager.graphRequestDidSucceedEvent -= facebookAndroidGraphRequestDidSucceedEvent;
        FacebookAndroidManager.graphRequestDidFailEvent -= facebookAndroidGraphRequestDidFailEvent;
    }
	/// <summary>
	/// Places every element relative to the screen centre, using offsets from a 960x640 layout
	/// multiplied by the GUI scale. Example: at 960x640 and scale 1, Retry's top-left is
	/// 480+180-45.5 = 614.5 across and 320+128-45.5 = 402.5 down. It is called every Update, so a
	/// change of resolution or scale takes effect on the next frame.
	/// </summary>
	void UpdatePositionsOfThings()
	{
		fScale = GameObject.Find("GUI").GetComponent<GUIScript>().GetScale();
		TotalScoreTextPos.x = Screen.width/2 - 128 * fScale;
		TotalScoreTextPos.y = Screen.height/2 - 172 * fScale;
		TotalDistTextPos.x  = Screen.width/2 + 64 * fScale;
		TotalDistTextPos.y  = Screen.height/2 - 172 * fScale;
		TotalTextPos.x = Screen.width/2;
		TotalTextPos.y = Screen.height/2 - 64 * fScale;
		ButtonDimensions.x = 91 * fScale;
		ButtonDimensions.y = 91 * fScale;
		SmallButtonDimensions.x = 166 * fScale;
		SmallButtonDimensions.y = 91 * fScale;
		RetryButtonPos.x = Screen.width/2+180*fScale - ButtonDimensions.x/2;
		RetryButtonPos.y = Screen.height/2+128*fScale - ButtonDimensions.y/2;
		ExitButtonPos.x = Screen.width/2+300*fScale - ButtonDimensions.x/2;
		ExitButtonPos.y = Screen.height/2-185*fScale - ButtonDimensions.y/2;
		FacebookButtonPos.x = Screen.width/2-145*fScale - SmallButtonDimensions.x/2;
		FacebookButtonPos.y = Screen.height/2+158*fScale - SmallButtonDimensions.y/2;
		TwitterButtonPos.x = Screen.width/2+32*fScale - SmallButtonDimensions.x/2;
		TwitterButtonPos.y = Screen.height/2+158*fScale - SmallButtonDimensions.y/2;
		PostTimerOffset.x = SmallButtonDimensions.x/2;
		PostTimerOffset.y = SmallButtonDimensions.y/2 - 14 * fScale;
	}
    /// <summary>
    /// Draws one panel that slides down from above the screen, holds, then slides back, and lowers
    /// its timer by Time.deltaTime on each call. With NotifyPanelTime 3: from 3 to 2 seconds y
    /// falls from 1 to 0 (sliding in); from 2 to 1, y stays 0 (fully shown); below 1, y rises back
    /// toward 1 (sliding out). ypos is that fraction as a negative offset in texture pixels, and it
    /// is scaled when drawn.
    /// </summary>
    void UpdateNotifyPanel(ref float timer, Texture tex)
    {
		// This local scale, screen height over the 640-pixel layout height, is used here in place
		// of the field fScale.
		float fScale = Screen.height/640.0f;
        float SlideTime = 1.0f;
        float HoldTime = 1.0f;
        if(timer > 0)
        {
            float y = 0.0f;
            int ypos = 0;
            if(timer < HoldTime)
                y = (HoldTime - timer) / HoldTime;
            if(timer > NotifyPanelTime - SlideTime)
                y = (timer - (NotifyPanelTime - SlideTime)) / SlideTime;
            ypos = (int)(-y*tex.height);
            GUI.DrawTexture(new Rect(Screen.width/2 - tex.width/2 * fScale, ypos * fScale, tex.width * fScale, tex.height * fScale), tex);
            timer -= Time.deltaTime;
        }
    }
    /// <summary>
    /// If their timers overlap, all three panels are drawn in the same call, and the failure panel
    /// ends up on top.
    /// </summary>
    void UpdateNotifyPanels()
    {
        UpdateNotifyPanel(ref TwitterSuccessPanelTimer, TwitterPostPanel);
        UpdateNotifyPanel(ref FacebookSuccessPanelTimer, FacebookPostPanel);
        UpdateNotifyPanel(ref FailedPanelTimer, FailedPostPanel);

    }




    /// <summary>
    /// Reveal steps in the order Update moves through them. OnGUI depends on this order, because
    /// each of its cases falls through to the previous step.
    /// </summary>
    enum eReviewState
    {
        Start,
        PanelAppear,
        StatScoreAppear,
        StatDistanceAppear,
        StatTotalAppear,
        NumberScoreAppear,
        NumberDistanceAppear,
        NumberTotalAppear,
        Count,
        Wait,
        Finished,
    }
    eReviewState eState;
    float fStateTimer;
    /// <summary>
    /// Enters a state. It resets fStateTimer so the new state's timing starts at zero, and it plays
    /// that state's entry sound. Entering Wait also reports the total and the distance, once per
    /// visit, because Update never re-enters Wait.
    /// </summary>
    void SetState(eReviewState s)
    {
        fStateTimer = 0.0f;
        eState = s;
        switch(eState)
        {
            case eReviewState.Start:
                break;
            case eReviewState.PanelAppear:
                PlayAudio(GUIScript.eGuiAudio.MinorNeutral);
                break;
            case eReviewState.StatScoreAppear:
                PlayAudio(GUIScript.eGuiAudio.MinorNeutral);
                break;
            case eReviewState.StatDistanceAppear:
                PlayAudio(GUIScript.eGuiAudio.MinorNeutral);
                break;
            case eReviewState.StatTotalAppear:
                PlayAudio(GUIScript.eGuiAudio.MinorNeutral);
                break;
            case eReviewState.NumberScoreAppear:
                PlayAudio(GUIScript.eGuiAudio.CountUp);
                break;
            case eReviewState.NumberDistanceAppear:
                PlayAudio(GUIScript.eGuiAudio.CountUp);
                break;
            case eReviewState.NumberTotalAppear:
                PlayAudio(GUIScript.eGuiAudio.CountUp);
                break;
            case eReviewState.Wait:
                OpenFeintController.ReportScore(TotalDisplayed, "1096657");       
                OpenFeintController.ReportScore(DistanceDisplayed, "1096667");
                PlayAudio(GUIScript.eGuiAudio.CrowdCheer);
                break;
            case eReviewState.Finished:
                break;
            default:
                break;
                
        }

    }


    /// <summary>
    /// Checked on every OnGUI call to choose between the Facebook Login and Post buttons.
    /// </summary>
    bool isFacebookLoggedIn()
    {
        return FacebookAndroid.isSessionValid();
        
    }

    bool isTwitterLoggedIn()
    {
        return TwitterAndroid.isLoggedIn();
    }

    void doTwitterLogin()
    {
        TwitterAndroid.showLoginDialog();
    }

    /// <summary>
    /// No post is made here. Once the session becomes valid, the next OnGUI call shows the Post
    /// button instead of Login.
    /// </summary>
    void doFacebookLogin()
    {
        FacebookAndroid.showLoginDialog(new string[] { "publish_stream" });
    }

    /// <summary>
    /// Sends a Graph API POST to the user's feed carrying the session token and the message. The
    /// outcome arrives later through graphRequestDidSucceedEvent or graphRequestDidFailEvent, not
    /// as a return value.
    /// </summary>
    void postFacebookMessage(string message)
    {
        Debug.Log("Android posting to Facebook...");
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("access_token", FacebookAndroid.getSessionToken());
        dict.Add("message", message);
        FacebookAndroid.graphRequest("/me/feed/", "POST", dict);
    }

    /// <summary>
    /// The outcome arrives through the TwitterAndroidManager request events handled below.
    /// </summary>
    void postTwitterMessage(string message)
    {
        TwitterAndroid.postUpdate(message);
    }


    /// <summary>
    /// Example: distance 420 and score 1500 give a sentence stating 420 meters and a total score of
    /// 1500. Callers pass the counted-up total as the score.
    /// </summary>
    string getMessageToPost(int distance, int score)
    {
        return "I travelled " + distance + " meters with a total score of " + score + " in the Freewheelin mobile game!";
    }


    /// <summary>
    /// Marks Facebook as posted and starts its success panel, the same as the graph-success handler
    /// except that no response is logged.
    /// </summary>
    void facebookPost()
    {
        Debug.Log("Successfully posted to Facebook");
        eFacebookState = ePostingState.Success;
        FacebookSuccessPanelTimer = NotifyPanelTime;

    }

    void facebookPostFailed(string error)
    {
        Debug.Log("Facebook post failed: " + error);
        eFacebookState = ePostingState.NotAttempted;
        FailedPanelTimer = NotifyPanelTime;
    }

    void twitterPost()
    {
        Debug.Log("Successfully posted to Twitter");
        eTwitterState = ePostingState.Success;
        TwitterSuccessPanelTimer = NotifyPanelTime;
    }

    /// <summary>
    /// An error whose text contains "duplicate" is handled as a success. Any other error returns
    /// Twitter to NotAttempted and shows the failure panel.
    /// </summary>
    void twitterPostFailed(string error)
    {
        if (error.Contains("duplicate"))
        {
            Debug.Log("Duplicate - forcing success");
            twitterPost();
        }
        else
        {
            Debug.Log("Twitter post failed: " + error);
            eTwitterState = ePostingState.NotAttempted;
            FailedPanelTimer = NotifyPanelTime;
        }
    }






    /// <summary>
    /// Marks Twitter as posted, which swaps in the Done button, and starts the Twitter success
    /// panel.
    /// </summary>
    void twitterAndroidRequestSucceededEvent(object response)
    {
        Debug.Log("requestSucceededEvent" + response);
        ResultLogger.logObject(response);	
        eTwitterState = ePostingState.Success;
        TwitterSuccessPanelTimer = NotifyPanelTime;
    }

    /// <summary>
    /// Resetting to NotAttempted makes the Post button reappear for another try, and the shared
    /// failure panel is shown.
    /// </summary>
    void twitterAndroidRequestFailedEvent(string error)
    {
        Debug.Log("requestFailedEvent. error: " + error);
        eTwitterState = ePostingState.NotAttempted;
        FailedPanelTimer = NotifyPanelTime;
    }


    /// <summary>
    /// Logs the graph response through ResultLogger, then marks Facebook as posted and starts its
    /// success panel.
    /// </summary>
    void facebookAndroidGraphRequestDidSucceedEvent(object result)
    {
        Debug.Log("graphRequestDidSucceedEvent");
        ResultLogger.logObject(result);
        Debug.Log("Successfully posted to Facebook");
        eFacebookState = ePostingState.Success;
        FacebookSuccessPanelTimer = NotifyPanelTime;
    }
    void facebookAndroidGraphRequestDidFailEvent(string error)
    {
        Debug.Log("graphRequestDidFailEvent: " + error);
        Debug.Log("Facebook post failed: " + error);
        eFacebookState = ePostingState.NotAttempted;
        FailedPanelTimer = NotifyPanelTime;
    }



    /// <summary>
    /// On every call, draws the background panel and the notification panels, then the content for
    /// the current state. Cases run from the latest state to the earliest, and each jumps to the
    /// next with goto, so a state draws its own element plus everything the earlier states showed.
    /// For example, NumberScoreAppear draws the score number and the three labels.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = nakedSkin;

        int ImageWidth = 773;
        int ImageHeight = 524;

        // The panel is 773x524 within a 960x640 layout, so the ratios multiplied by 960 and 640
        // give 773 and 524 scaled units, centred on the screen. Example: at scale 1.5 it is 1159.5
        // by 786.
        float IntendedWidth = ImageWidth / 960.0f;
        float IntendedHeight = ImageHeight / 640.0f; 

        GUI.DrawTexture(new Rect(Screen.width/2 - 960 * fScale * IntendedWidth/2, Screen.height/2 - 640 * fScale * IntendedHeight / 2, 960 * fScale * IntendedWidth, 640 * fScale * IntendedHeight ), PanelTexture);
        UpdateNotifyPanels();

        switch (eState)
        {
            case eReviewState.Wait:
                // Retry reloads the game scene. The break leaves the switch, so nothing more is
                // drawn in this call.
                if (GUI.Button(new Rect(RetryButtonPos.x, RetryButtonPos.y, 140*fScale, 140*fScale), RetryOptionIcon))
                {
                    AudioSource.PlayClipAtPoint(GameObject.Find("GUI").GetComponent<GUIScript>().GuiAudio[(int)GUIScript.eGuiAudio.MinorPositive],transform.position);
                    Application.LoadLevel("Game01");
                    Destroy(this);

                    break;
                }
                // Exit returns to the front-end scene, playing the negative click sound.
                if (GUI.Button(new Rect(ExitButtonPos.x, ExitButtonPos.y, ButtonDimensions.x, ButtonDimensions.y), ExitOptionIcon))
                {
					Destroy(this);
					AudioSource.PlayClipAtPoint(GameObject.Find("GUI").GetComponent<GUIScript>().GuiAudio[(int)GUIScript.eGuiAudio.MinorNegative],transform.position);
		            Application.LoadLevel("Frontend");
		            break;
                }

                // The Facebook button shows Done after a success, Post or Sending when logged in,
                // and Login otherwise. Clicking Done only ends this call's drawing.
                if (eFacebookState == ePostingState.Success)
                {
                    if (GUI.Button(new Rect(FacebookButtonPos.x, FacebookButtonPos.y, SmallButtonDimensions.x, SmallButtonDimensions.y), FacebookDone))
                    {
                        break;
                    }
                }
                else
                {
                    if (isFacebookLoggedIn())
                    {
                        if (eFacebookState == ePostingState.NotAttempted)
                        {
                            // Switching to InProgress before sending stops a second click from
                            // starting another post, because the Post button is no longer drawn.
                            if (GUI.Button(new Rect(FacebookButtonPos.x, FacebookButtonPos.y, SmallButtonDimensions.x, SmallButtonDimensions.y), FacebookPost))
                            {
                                AudioSource.PlayClipAtPoint(GameObject.Find("GUI").GetComponent<GUIScript>().GuiAudio[(int)GUIScript.eGuiAudio.MinorPositive],transform.position);
                                eFacebookState = ePostingState.InProgress;
                                Debug.Log("Facebook posting travelled : " + DistanceDisplayed + " Points : " + TotalDisplayed);
                                postFacebookMessage(getMessageToPost(DistanceDisplayed, TotalDisplayed));
                                break;
                            }
                        }
                        else
                        {
                            if (eFacebookState == ePostingState.InProgress)
                            {
                                if (GUI.Button(new Rect(FacebookButtonPos.x, FacebookButtonPos.y, SmallButtonDimensions.x, SmallButtonDimensions.y), FacebookSending))
                                {
                                    break;
                                }
								// Spinner drawn over the Sending button. The counter divided by 4
								// picks the image, and the counter wraps at four times the image
								// count. Example: with 3 images the indices run 0,0,0,0,1 and so
								// on, and the counter resets after 12 calls.
								GUI.DrawTexture(new Rect(FacebookButtonPos.x + PostTimerOffset.x,FacebookButtonPos.y + PostTimerOffset.y,32 * fScale,32 * fScale), postingTimerAnim[FacebookTimerAnimFrame/4]);
								FacebookTimerAnimFrame++;
								if (FacebookTimerAnimFrame >= postingTimerAnim.Length*4)
									FacebookTimerAnimFrame = 0;
								

                            }
                        }
                    }
                    else 
                    {
                        if (GUI.Button(new Rect(FacebookButtonPos.x, FacebookButtonPos.y, SmallButtonDimensions.x, SmallButtonDimensions.y), FacebookLogin))
                        {
                            doFacebookLogin();
                        }
                    }

                }



                // Twitter button, with the same choices as the Facebook one above. Clicking Done
                // has no effect.
                if (eTwitterState == ePostingState.Success)
                {
                    if (GUI.Button(new Rect(TwitterButtonPos.x, TwitterButtonPos.y, SmallButtonDimensions.x, SmallButtonDimensions.y), TwitterDone))
                    {
                    }
                }
                else
                {
                    if (isTwitterLoggedIn())
                    {
                        if (eTwitterState == ePostingState.NotAttempted)
                        {
                            if (GUI.Button(new Rect(TwitterButtonPos.x, TwitterButtonPos.y, SmallButtonDimensions.x, SmallButtonDimensions.y), TwitterPost))
                            {
                                AudioSource.PlayClipAtPoint(GameObject.Find("GUI").GetComponent<GUIScript>().GuiAudio[(int)GUIScript.eGuiAudio.MinorPositive],transform.position);
                                eTwitterState = ePostingState.InProgress;
                                postTwitterMessage(getMessageToPost(DistanceDisplayed, TotalDisplayed));
                                break;
                            }
                        }
                        else
                        {
                            if (eTwitterState == ePostingState.InProgress)
                            {
                                if (GUI.Button(new Rect(TwitterButtonPos.x, TwitterButtonPos.y, SmallButtonDimensions.x, SmallButtonDimensions.y), TwitterSending))
                                {
                                    break;
                                }
								GUI.DrawTexture(new Rect(TwitterButtonPos.x + PostTimerOffset.x, TwitterButtonPos.y + PostTimerOffset.y, 32 * fScale, 32 * fScale), postingTimerAnim[TwitterTimerAnimFrame/4]);
								TwitterTimerAnimFrame++;
								if (TwitterTimerAnimFrame >= postingTimerAnim.Length*4)
									TwitterTimerAnimFrame = 0;
                            }


                        }
                    }
                    else 
                    {
                        if (GUI.Button(new Rect(TwitterButtonPos.x, TwitterButtonPos.y, SmallButtonDimensions.x, SmallButtonDimensions.y), TwitterLogin))
                        {
                            doTwitterLogin();
                        }
                    }
                }







                // After the buttons, execution continues into the number and label drawing, so
                // Wait shows the full results.
                goto case eReviewState.NumberTotalAppear;
            case eReviewState.NumberTotalAppear:
                // The total is drawn at full size, offset left of and below the Total label's
                // centre. The distance and score use size 0.4, just below their labels.
                GuiHelper.DrawNumber(numberImage, TotalDisplayed, TotalTextPos.x - 92 * fScale, TotalTextPos.y + 74 * fScale, 1.0f, GuiHelper.eGUITexAlign.CENTRE);
                goto case eReviewState.NumberDistanceAppear;
                
            case eReviewState.NumberDistanceAppear:
                GuiHelper.DrawNumber(numberImage, DistanceDisplayed, TotalDistTextPos.x, TotalDistTextPos.y + 32 * fScale, 0.4f, GuiHelper.eGUITexAlign.CENTRE);
                goto case eReviewState.NumberScoreAppear;
            case eReviewState.NumberScoreAppear:
                GuiHelper.DrawNumber(numberImage, ScoreDisplayed, TotalScoreTextPos.x, TotalScoreTextPos.y + 32 * fScale, 0.4f, GuiHelper.eGUITexAlign.CENTRE);
                goto case eReviewState.StatTotalAppear;

            case eReviewState.StatTotalAppear:
                GuiHelper.DrawTexture(TotalTexture, TotalTextPos.x, TotalTextPos.y, 1.0f, GuiHelper.eGUITexAlign.CENTRE);
                goto case eReviewState.StatDistanceAppear;
            case eReviewState.StatDistanceAppear:
                GuiHelper.DrawTexture(TotalDistTexture, TotalDistTextPos.x - 16 * fScale, TotalDistTextPos.y, 1.0f, GuiHelper.eGUITexAlign.LEFT);
                goto case eReviewState.StatScoreAppear;
            case eReviewState.StatScoreAppear:
                GuiHelper.DrawTexture(TotalScoreTexture, TotalScoreTextPos.x, TotalScoreTextPos.y, 1.0f, GuiHelper.eGUITexAlign.LEFT);
                goto case eReviewState.PanelAppear;
            case eReviewState.PanelAppear:
                // PanelAppear and Start add nothing beyond the background panel drawn above.
                goto case eReviewState.Start;
            case eReviewState.Start:
                break;
            default:
                break;

        }
    }
    /// <summary>
    /// Advances the reveal one step per frame at first, then by elapsed time. Start and PanelAppear
    /// last one frame each, each label waits just over 0.1 s, and each number counts up over 0.5 s,
    /// so Wait is reached after about 1.8 s plus two frames.
    /// </summary>
    void Update()
    {
		UpdatePositionsOfThings();
		
        fStateTimer += Time.deltaTime;
        switch (eState)
        {
            case eReviewState.Start:
                SetState(eReviewState.PanelAppear);
                break;
            
            case eReviewState.PanelAppear:
                SetState(eReviewState.StatScoreAppear);
                break;

            case eReviewState.StatScoreAppear:
                if (fStateTimer > 0.1f)
                    SetState(eReviewState.StatDistanceAppear);
                break;

            case eReviewState.StatDistanceAppear:
                if (fStateTimer > 0.1f)
                    SetState(eReviewState.StatTotalAppear);
                break;

            case eReviewState.StatTotalAppear:
                
                if (fStateTimer > 0.1f)
                    SetState(eReviewState.NumberScoreAppear);
                break;

            case eReviewState.NumberScoreAppear:
                // Linear count-up: the final score times the fraction of 0.5 s elapsed. Example: a
                // score of 1000 at 0.25 s shows 500. Once past 0.5 s the exact value is set,
                // because the formula would overshoot.
                ScoreDisplayed = (int)(GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().GetScore() * fStateTimer / 0.5f);
                if(fStateTimer > 0.5f)
                {
                    ScoreDisplayed = GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().GetScore();
                    SetState(eReviewState.NumberDistanceAppear);
                }
                break;
            case eReviewState.NumberDistanceAppear:
                DistanceDisplayed = (int)(GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().GetDist() * fStateTimer / 0.5f);
                if(fStateTimer > 0.5f)
                {
                    DistanceDisplayed = GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().GetDist();
                    SetState(eReviewState.NumberTotalAppear);
                }
                break;
            case eReviewState.NumberTotalAppear:
                // The total counts up from the score and distance that are already final, so the
                // exact sum is set when it finishes.
                TotalDisplayed = (int)((DistanceDisplayed + ScoreDisplayed) * fStateTimer / 0.5f);
                
                if(fStateTimer > 0.5f)
                {
                    TotalDisplayed = DistanceDisplayed + ScoreDisplayed;
                    SetState(eReviewState.Wait);
                }
                break;
            case eReviewState.Wait:
            
                break;
            case eReviewState.Finished:
                break;
        }


    }


    /// <summary>
    /// Plays a GUI clip at this object's position. The enum value indexes GUIScript's GuiAudio
    /// array, so the array order has to match eGuiAudio.
    /// </summary>
    void PlayAudio(GUIScript.eGuiAudio sample)
    {
        AudioSource.PlayClipAtPoint(GameObject.Find("GUI").GetComponent<GUIScript>().GuiAudio[(int)sample],transform.position);
    }



}
