/*
 * Runs a multiple-choice quiz: the camera moves to a randomly chosen visible part, and the player
 * picks that part's name from a shuffled list. While the state is ON, OnGUI draws the portrait or
 * landscape panel every frame. When a question is not yet built, the panel starts AnswersControl,
 * which waits, picks the target, moves the camera, fades nearby muscles and then fills
 * answersArray through four helper calls in a fixed order. An answer scores when its name matches
 * the camera's current target name. Start must run before any drawing, because it sets the layout
 * rectangles and the answer and question counts.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class AndroidGUI_QuizScript : MonoBehaviour {
    /// <summary>
    /// Only ON makes OnGUI draw the quiz; it is set from outside through SetCurrentQuizState, and
    /// QuitQuiz sets it back to OFF.
    /// </summary>
    private QuizState currentQuizState;
    private bool quizActive;

    /// <summary>
    /// Counts answers whose name matched the camera target when Next or Finish was pressed, so it
    /// ranges from 0 to QuestionCount.
    /// </summary>
    private int PlayerScore;
    /// <summary>
    /// One-based; when it equals QuestionCount the button reads Finish and shows the results
    /// instead of moving on.
    /// </summary>
    private int QuestionNumber;
    private int QuestionCount;
    public bool bQuizEnded;
    /// <summary>
    /// False means the current question still has to be built; the display methods start
    /// AnswersControl once and set it true, and Next and ResetQuiz clear it again.
    /// </summary>
    private bool bQuizInit = false;
    private bool bSelectionInit = false;

    /// <summary>
    /// Index into answersArray, or -1 for no choice; Next and Finish refuse to score and show the
    /// prompt while it is -1.
    /// </summary>
    private int SelectedAnswer;
    public bool showResults = false;

    public Transform Root;
    public Transform Mover;

    MainCamera iCamScript;
    sceneControl iSceneControl;
    TrackingControl iTrackingControl;
    GUIStyles iStyle;
    AndroidGUI_MenuScript iMenu;
    INFOBOX_SCRIPT INFOBOX;

    public bool EnableQuiz = true;

    public bool LimitedQuizVersion = true;

    /// <summary>
    /// Same-tag neighbours found around the target; GetRandomObjects trims them to ANSWERS_COUNT.
    /// </summary>
    public List<Transform> regionObjects;
    /// <summary>
    /// Extra random same-tag picks that fill the list when there are too few neighbours.
    /// </summary>
    public List<Transform> randomObjects;
    /// <summary>
    /// The target plus every distractor, shuffled; the rows drawn and the scored index both refer
    /// to this list.
    /// </summary>
    public List<Transform> answersArray;
    public Rect nextQuestion;
    public Rect resetQuiz;
    public Rect quitQuiz;
    private bool showInfo;
    public Rect infoRect;
    /// <summary>
    /// Radius of the sphere around the camera's target position in which same-tag neighbours are
    /// collected as distractors.
    /// </summary>
    private float SELECTION_RADIUS = 0.07f;
    /// <summary>
    /// Number of distractors wanted beside the target: 5 in landscape and 9 in portrait, so a
    /// question offers at most 6 or 10 names.
    /// </summary>
    private int ANSWERS_COUNT;
    private bool GUIActive;

    private int Padding;
    
    private int GUISizeFactor;

    /// <summary>
    /// Panel rectangle; every Rect drawn between BeginGroup and EndGroup is relative to its
    /// top-left corner.
    /// </summary>
    private CGUIElement QuizGroup;

    private int QuizGroupXPos;
    private int QuizGroupYPos;
    private int QuizGroupWidth;
    private int QuizButtonWidth;
    private int QuizGroupHeight;

    /// <summary>
    /// Set on every frame the quiz is drawn, and cleared on the first frame OnGUI sees the state
    /// OFF.
    /// </summary>
    public bool cleanUp = false;

    /// <summary>
    /// Makes landscape mode start the info box message only once, until ResetQuiz clears it.
    /// </summary>
    public bool info_shown = false;

    /// <summary>
    /// Muscles faded around the current target, kept so the next question can unfade them before
    /// fading a new set.
    /// </summary>
    public List<Transform> fadedObjects;
    /// <summary>
    /// Radius of the fade sphere; as a public field it is set from the Inspector.
    /// </summary>
    public float objectsInRadius;

    public virtual void Awake() {
        GUIActive = true;
        // Each lookup needs its object to exist in the scene by that tag or name; if one is
        // missing, the GetComponent call on null throws.
        iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
        iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
        iTrackingControl = GameObject.Find("TrackingControl").GetComponent<TrackingControl>();
        iStyle = GameObject.Find("GUIStyles").GetComponent<GUIStyles>();
        iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
        INFOBOX = GameObject.Find("_INFOBOX").GetComponent<INFOBOX_SCRIPT>();

        // The lists are created here so the later Clear and Add calls never meet null.
        regionObjects = new List<Transform>();
        randomObjects = new List<Transform>();
        answersArray = new List<Transform>();
        fadedObjects = new List<Transform>();

        currentQuizState = QuizState.OFF;

        bQuizInit = false;
        bSelectionInit = false;
        bQuizEnded = false;
        showResults = false;
    }

    public virtual void Start() {
        PlayerScore = 0;
        QuestionNumber = 1;
        SelectedAnswer = -1;
        Padding = 5;
        GUISizeFactor = 4;

        int GUIButtonWidth;

        // In portrait the panel fills the lower third of the screen. For 480x800: y = 800 - 266 =
        // 534, width = 480 - 10 - 1 = 469, height = 800 - 533 = 267, and QuizButtonWidth = 470/2 -
        // 40 - 10 = 185, which leaves room for a checkbox in each of two columns.
        if(iSceneControl.inPortrait) {
            QuizGroupXPos = Padding + 1;
            QuizGroupYPos = Screen.height - (Screen.height / 3 ) ;
            QuizGroupWidth = Screen.width - (2 * Padding) - 1;
            QuizButtonWidth = (Screen.width - 2*Padding) / 2 - 40 - 2*Padding;
            QuizGroupHeight = Screen.height - (2 * Screen.height / 3);

            QuizGroup = new CGUIElement(
                QuizGroupXPos,
                QuizGroupYPos,
                QuizGroupWidth,
                QuizGroupHeight,
                "Quiz"
            );

            GUIButtonWidth = Screen.width/3/2 - 2;
        } else {
            // In landscape the panel fills the right third. For 800x480: x = 800 - 266 = 534,
            // width = 266 - 5 = 261, height = 480 - 10 = 470.
            QuizGroupXPos = Screen.width - (Screen.width/3);
            QuizGroupYPos = Padding;
            QuizGroupWidth = Screen.width/3 - Padding;
            QuizGroupHeight = Screen.height - (2 * Padding);

            QuizGroup = new CGUIElement(
                QuizGroupXPos,
                QuizGroupYPos,
                QuizGroupWidth,
                QuizGroupHeight,
                "Quiz"
            );

            GUIButtonWidth = Screen.width/3/2 - 2;
        }

        // Both branches give 5 distractors and 10 questions; only the Next button's x differs,
        // inset 5 pixels on screens taller than 500.
        if(Screen.height > 500) {
            ANSWERS_COUNT = 5;
            QuestionCount = 10;
            nextQuestion = new Rect(5, 310, GUIButtonWidth, 45);
            infoRect = new Rect(0, 360, QuizGroupWidth, 45);
            resetQuiz = new Rect(GUIButtonWidth, 310, GUIButtonWidth, 45);
            quitQuiz = new Rect(GUIButtonWidth*2, 310, GUIButtonWidth, 45);
        }
        else {
            ANSWERS_COUNT = 5;
            QuestionCount = 10;
            nextQuestion = new Rect(0, 310, GUIButtonWidth, 45);
            infoRect = new Rect(0, 360, QuizGroupWidth, 45);
            resetQuiz = new Rect(GUIButtonWidth, 310, GUIButtonWidth, 45);
            quitQuiz = new Rect(GUIButtonWidth*2, 310, GUIButtonWidth, 45);
        }

        // In portrait, the buttons move to the panel's bottom edge. With a panel 267 high, they
        // sit at y = 267 - 55 = 212 and split the width in two halves, and nine distractors fill
        // two columns of five.
        if(iSceneControl.inPortrait) {
            nextQuestion = new Rect(5, Screen.height - (2 * Screen.height / 3) - 55, Screen.width / 2 - (2 * Padding) - 5, 45);
            infoRect = new Rect(0, 360, QuizGroupWidth, 45);
            resetQuiz = new Rect(Screen.width / 2, Screen.height - (2 * Screen.height / 3) - 55, Screen.width / 2 - (2 * Padding) - 5, 45);
            quitQuiz = new Rect(GUIButtonWidth * 2 + 5, Screen.height - (2 * Screen.height / 3) - 55, GUIButtonWidth - 5, 45);

            ANSWERS_COUNT = 9;
            QuestionCount = 10;
        }
    }

    //////////////// Portrait View /////////////////////

    public virtual void DisplayPortrait() {
        // Opens the panel group; the matching EndGroup at the end must run on every path, or the
        // GUI layout stack is left unbalanced.
        GUI.BeginGroup(QuizGroup.GetRectangle());

        GUI.Box(new Rect(0, 0, Screen.width - (2 * Padding) - 2, (Screen.height / 3) - Padding - 1), string.Empty);

        GUI.Label(new Rect(Padding, Padding, Screen.width - (2 * 11), 40), "Choose answer and click next", iStyle.ANDROID_OBJECT_DATA_LABEL);

        // On the first frame of a question the coroutine is started, and the flag stops it from
        // being started again on later frames. The old answers stay listed until the coroutine's
        // last steps replace them, after two half-second waits.
        if(!bQuizInit) 
        {
            StartCoroutine(AnswersControl());
            bQuizInit = true;
        }
        else {
            if(showResults) {
                GUI.Label(new Rect(5, 50, QuizGroupWidth - 10, 40), "Your Score: " + PlayerScore.ToString(), iStyle.LOADING);

                if(GUI.Button(new Rect(5, 95, QuizGroupWidth - 10, 40), "Try Again?", iStyle.LOADING)) {
                    ResetQuiz();
                }

                if(GUI.Button(new Rect(5, 140, QuizGroupWidth - 10, 40), "Quit Quiz?", iStyle.LOADING)) {
                    QuitQuiz();
                }
            }
            else {
                // Answers 0 to 4 go in the left column and 5 onward in the right, each 45 pixels
                // below the last from y 45. For example, index 7 sits in the right column at y =
                // 45*(7-5)+45 = 135. The selected row is checked and yellow, and clicking it again
                // clears the choice.
                for(int i = 0; i < answersArray.Count; i++) {
                    if(i == GetSelected()) {
                        if (i > 4) {
                            if(GUI.Button(new Rect(QuizButtonWidth + (2 * Padding) + 40, (45 * (i - 5) + 45), 40, 40), string.Empty, iStyle.CHECKED)) Unselect();
                            if(GUI.Button(new Rect(QuizButtonWidth + (2 * Padding) + 40 + 40, (45 * (i - 5) + 45), QuizButtonWidth, 40), answersArray[i].name, iStyle.HierarchyYellowLabel)) Unselect();
                        } else {
                            if(GUI.Button(new Rect(0, (45 * i + 45), 40, 40), string.Empty, iStyle.CHECKED)) Unselect();
                            if(GUI.Button(new Rect(0 + 40, (45 * i + 45), QuizButtonWidth, 40), answersArray[i].name, iStyle.HierarchyYellowLabel)) Unselect();
                        }
                    }
                    else {
                        if (i > 4) {
                            if(GUI.Button(new Rect(QuizButtonWidth + (2 * Padding) + 40, (45 * (i - 5) + 45), 40, 40), string.Empty, iStyle.UNCHECKED)) { Select(i); showInfo = false; }
                            if(GUI.Button(new Rect(QuizButtonWidth + (2 * Padding) + 40 + 40, (45 * (i - 5) + 45), QuizButtonWidth, 40), answersArray[i].name, iStyle.HierarchyWhiteLabel)) { Select(i); showInfo = false; }
                        } else {
                            if(GUI.Button(new Rect(0, (45 * i + 45), 40, 40), string.Empty, iStyle.UNCHECKED)) { Select(i); showInfo = false; }
                            if(GUI.Button(new Rect(0 + 40, (45 * i + 45), QuizButtonWidth, 40), answersArray[i].name, iStyle.HierarchyWhiteLabel)) { Select(i); showInfo = false; }
                        }
                    }
                }
            }
        }

        // On the last question Finish scores the choice and switches to the results view instead
        // of advancing.
        if(QuestionNumber == QuestionCount) {
            if(!showResults) {
                if(GUI.Button(nextQuestion, "Finish " + QuestionNumber + " / " + QuestionCount, iStyle.LOADING)) {
                    if(SelectedAnswer != -1) {
                        // Correctness is judged by name, so any answer object that shares the
                        // target's name also scores.
                        if(iCamScript.currentTarget.name == answersArray[SelectedAnswer].name) PlayerScore += 1;
                        this.showResults = true;
                        showInfo = false;
                    }
                    else {
                        showInfo = true;
                    }
                }

                // The prompt stays until an answer is selected, because Select is always paired
                // with showInfo = false.
                if(showInfo) GUI.Label(infoRect, "Please Choose Answer", iStyle.LOADING);
            }
        }
        else {
            if(GUI.Button(nextQuestion, "Next  " + QuestionNumber + " / " + QuestionCount, iStyle.LOADING)) {
                if(SelectedAnswer != -1) {
                    showInfo = false;
                    if(iCamScript.currentTarget.name == answersArray[SelectedAnswer].name) {
                        PlayerScore += 1;
                        Debug.Log("Correct!" + " PlayerScore: " + PlayerScore.ToString() + " Question Number: " + QuestionNumber.ToString());
                    }
                    else {
                        Debug.Log("Wrong" + " PlayerScore: " + PlayerScore.ToString() + " Question Number: " + QuestionNumber.ToString());
                    }
                    QuestionNumber += 1;
                    // The answer is cleared at once, so a second tap before the next question is
                    // built asks for a new answer instead of scoring this one again.
                    SelectedAnswer = -1;

                    // With the flag cleared, the next OnGUI pass starts AnswersControl for the new
                    // question.
                    bQuizInit = false;
                }
                else {
                    showInfo = true;
                }
            }

            if(showInfo) GUI.Label(infoRect, "Please Choose Answer", iStyle.LOADING);
        }

        // Reset is drawn in every view, including the results, and restarts at question 1 without
        // leaving quiz mode.
        if(GUI.Button(resetQuiz, "Reset", iStyle.LOADING)) ResetQuiz();

        GUI.EndGroup();
    }

    //////////////// Landscape View /////////////////////

    public virtual void Display() {
        // The message coroutine runs on the info box component, so it keeps going after this panel
        // stops drawing.
        if(!info_shown) {
            INFOBOX.StartCoroutine(INFOBOX.QuizControlsDisabledMessage());
            info_shown = true;
        }

        GUI.BeginGroup(QuizGroup.GetRectangle());

        GUI.Label(new Rect(Padding, 0, QuizGroupWidth, 35), "Name of the marked object?", iStyle.ANDROID_SYSTEMS_TITLE);

        if(!bQuizInit) 
        {
            // The camera's pan flag is cleared each time a new question starts to be built.
            iCamScript.enteredPan = false;

            StartCoroutine(AnswersControl());
            bQuizInit = true;
        }
        else {
            if(showResults) {
                GUI.Label(new Rect(5, 50, QuizGroupWidth - 5, 40), "Your Score: " + PlayerScore.ToString(), iStyle.LOADING);

                if(GUI.Button(new Rect(5, 95, QuizGroupWidth - 5, 40), "Try Again?", iStyle.LOADING)) {
                    ResetQuiz();
                }

                if(GUI.Button(new Rect(5, 140, QuizGroupWidth - 5, 40), "Quit Quiz?", iStyle.LOADING)) {
                    QuitQuiz();
                }
            }
            else {
                // Landscape uses one column starting at y 40, so index 2 sits at 45*2+40 = 130,
                // and each name fills the panel width less 50.
                for(int i = 0; i < answersArray.Count; i++) {
                    if(i == GetSelected()) {
                        if(GUI.Button(new Rect(0, (45 * i + 40), 40, 40), string.Empty, iStyle.CHECKED)) Unselect();
                        if(GUI.Button(new Rect(0 + 40, (45 * i + 40), QuizGroupWidth - 50, 40), answersArray[i].name, iStyle.HierarchyYellowLabel)) Unselect();
                    }
                    else {
                        if(GUI.Button(new Rect(0, (45 * i + 40), 40, 40), string.Empty, iStyle.UNCHECKED)) { Select(i); showInfo = false; }
                        if(GUI.Button(new Rect(0 + 40, (45 * i + 40), QuizGroupWidth - 50, 40), answersArray[i].name, iStyle.HierarchyWhiteLabel)) { Select(i); showInfo = false; }
                    }
                }
            }
        }

        // Same flow as in portrait, with the result of each scored answer also written to the log.
        if(QuestionNumber == QuestionCount) {
            if(!showResults) {
                if(GUI.Button(nextQuestion, "Finish " + QuestionNumber + " / " + QuestionCount, iStyle.LOADING)) {
                    if(SelectedAnswer != -1) {
                        if(iCamScript.currentTarget.name == answersArray[SelectedAnswer].name) {
                            PlayerScore += 1;
                            Debug.Log("Correct!" + " PlayerScore: " + PlayerScore.ToString() + " Question Number: " + QuestionNumber.ToString());
                        }
                        else {
                            Debug.Log("Wrong" + " PlayerScore: " + PlayerScore.ToString() + " Question Number: " + QuestionNumber.ToString());
                        }
                        this.showResults = true;
                        showInfo = false;
                    }
                    else {
                        showInfo = true;
                    }
                }

                if(showInfo) GUI.Label(infoRect, "Please Choose Answer", iStyle.LOADING);
            }
        }
        else {
            if(GUI.Button(nextQuestion, "Next  " + QuestionNumber + " / " + QuestionCount, iStyle.LOADING)) {
                if(SelectedAnswer != -1) {
                    showInfo = false;
                    if(iCamScript.currentTarget.name == answersArray[SelectedAnswer].name) {
                        PlayerScore += 1;
                        Debug.Log("Correct!" + " PlayerScore: " + PlayerScore.ToString() + " Question Number: " + QuestionNumber.ToString());
                    }
                    else {
                        Debug.Log("Wrong" + " PlayerScore: " + PlayerScore.ToString() + " Question Number: " + QuestionNumber.ToString());
                    }
                    QuestionNumber += 1;
                    SelectedAnswer = -1;

                    bQuizInit = false;
                }
                else {
                    showInfo = true;
                }
            }

            if(showInfo) GUI.Label(infoRect, "Please Choose Answer", iStyle.LOADING);
        }

        if(GUI.Button(resetQuiz, "Reset", iStyle.LOADING)) ResetQuiz();

        GUI.EndGroup();
    }

    //////////////// Common /////////////////////

    public virtual void OnGUI() {
        // The layout is chosen on every frame from inPortrait, while the rectangles it uses are
        // those computed once in Start.
        if(currentQuizState == QuizState.ON) {
            if(iSceneControl.inPortrait) DisplayPortrait();
            else Display();
            cleanUp = true;
        } 
        else if(currentQuizState == QuizState.OFF && cleanUp) {
            cleanUp = false;
        }
    }

    public virtual IEnumerator AnswersControl() {
        // The first wait delays the new target until half a second after the question was
        // requested.
        yield return new WaitForSeconds(0.5f);
        // The choice is cleared again here so an index made against the old list cannot score
        // against the new one.
        SelectedAnswer = -1;

        List<Transform> temp = new List<Transform>();
        // Candidates are every object tagged with the tag of a system that is both loaded and
        // visible.
        for(int i = 0; i < iTrackingControl.Systems.Length; i++) {
            if(iTrackingControl.Systems[i].isLoaded && iTrackingControl.Systems[i].isVisible) {
                GameObject[] objs = GameObject.FindGameObjectsWithTag(iTrackingControl.Systems[i].tag);
                for(int y = 0; y < objs.Length; y++) temp.Add(objs[y].transform);
            }
        }
        // With no part to ask about, no question is built and the camera keeps its target.
        if(temp.Count == 0) yield break;
        // The integer Random.Range excludes its maximum, so rnd falls between 0 and Count-1, and
        // the loop below selects temp[rnd].
        int rnd = UnityEngine.Random.Range(0, temp.Count);

        Transform newTarget = null;
        for(int i = 0; i < temp.Count; i++) if (i == rnd) newTarget = temp[i];

        // The old target is kept so its colour is restored after the camera target is replaced.
        // The target is replaced first, since SmoothTransition sizes the zoom from it.
        Transform currentTarg = iCamScript.currentTarget;
        iCamScript.currentTarget = newTarget;
        iSceneControl.StartCoroutine(iSceneControl.SmoothTransition(currentTarg.position, newTarget.position, Mover.transform.position));
        iSceneControl.RestoreColor(currentTarg);

        yield return new WaitForSeconds(0.5f);
        {
            // After the second wait, objects beyond the cutoff distance from the new target are
            // removed.
            iSceneControl.RemoveObjectsOutsideCutoffDistance(newTarget.position);

            // Fading happens only when both of the first two tracked systems are visible. Muscles
            // faded for the last question are unfaded first, then every muscularSystem collider
            // within objectsInRadius, other than the target, is faded.
            if(iTrackingControl.Systems[0].isVisible && iTrackingControl.Systems[1].isVisible) {
                //*** unfade faded tracked objects
                if(fadedObjects != null) {
                    for(int i = 0; i < fadedObjects.Count; i++) iSceneControl.StartCoroutine(iSceneControl.SmoothUnfadeObject(fadedObjects[i].collider));
                }
                
                //*** fade muscles in radius
                Collider[] targets = Physics.OverlapSphere(iCamScript.currentTarget.position, objectsInRadius);
                fadedObjects.Clear();
                for(int i = 0; i < targets.Length; i++) if(targets[i].tag == "muscularSystem" && targets[i].name != iCamScript.currentTarget.name) fadedObjects.Add(targets[i].transform);

                for(int i = 0; i < fadedObjects.Count; i++) iSceneControl.StartCoroutine(iSceneControl.SmoothFadeObject(fadedObjects[i].collider));

            }
        }

        // The order matters: GetRandomObjects reads the count of regionObjects, and the shuffle
        // must come after the target is put in the list.
        GetRegionObjects();
        GetRandomObjects();
        ConstructAnswersArray();
        RandomizeAnswersArray();
    }

    public virtual void RandomizeAnswersArray() {

        // Fisher–Yates shuffle: each slot swaps with a random slot at or after it. For 3 items, i
        // = 0 picks from 0 to 2 and i = 1 from 1 to 2, which gives all 6 orders equal chances.
        for(int i = 0; i < answersArray.Count; i++) {
            Transform temp = answersArray[i];
            int rand= UnityEngine.Random.Range(i, answersArray.Count);
            answersArray[i] = answersArray[rand];
            answersArray[rand] = temp;
        }
    }

    public virtual void ConstructAnswersArray() {
        answersArray.Clear();
        // The target is always added first, so before the shuffle index 0 is the correct answer;
        // in portrait there are 1 + 9 = 10 entries when enough parts exist.
        answersArray.Add(iCamScript.currentTarget);

        //ADD closest objects
        for(int i = 0; i < regionObjects.Count; i++) {
            answersArray.Add(regionObjects[i]);
        }

        if(randomObjects.Count > 0) {
            for(int i = 0; i < randomObjects.Count; i++) {
                answersArray.Add(randomObjects[i]);
            }
        }
    }

    public virtual void GetRegionObjects() {
        regionObjects.Clear();

        // The sphere is centred on the camera's targetPosition, and only colliders with the
        // target's tag and a different name are kept.
        Collider[] targets = Physics.OverlapSphere(iCamScript.targetPosition, SELECTION_RADIUS);

        for(int i = 0; i < targets.Length; i++) if(targets[i].tag == iCamScript.currentTarget.tag && targets[i].name != iCamScript.currentTarget.name) regionObjects.Add(targets[i].transform);
    }

    /// <summary>
    /// Pads or trims the distractors so there are exactly ANSWERS_COUNT of them. For example, 5
    /// wanted with 2 neighbours adds 3 random picks; a system with too few parts offers fewer.
    /// </summary>
    public virtual void GetRandomObjects() {
        int diff = ANSWERS_COUNT - regionObjects.Count;
        randomObjects.Clear();

        if(diff > 0) {
            List<Transform> candidates = new List<Transform>();
            foreach(GameObject o in GameObject.FindGameObjectsWithTag(iCamScript.currentTarget.tag)) candidates.Add(o.transform);
            // Picks are distinct objects with the target's tag, skipping the target and every
            // name already offered.
            candidates.RemoveAll(t => t.name == iCamScript.currentTarget.name || regionObjects.Exists(r => r.name == t.name));
            for(int i = 0; i < diff && candidates.Count > 0; i++)
            {
                Transform pick = candidates[UnityEngine.Random.Range(0, candidates.Count)];
                randomObjects.Add(pick);
                // Every candidate with the picked name is removed, so no name is offered twice.
                candidates.RemoveAll(t => t.name == pick.name);
            }
        }
        else if(diff < 0) {
            // With more neighbours than wanted, the extras are dropped from the end; 7 neighbours
            // with 5 wanted removes the last 2.
            int count = Mathf.Abs(diff);
            for(int i = 0; i < count; i++) {
                regionObjects.RemoveAt(regionObjects.Count - 1);
            }
        }
    }

    public virtual void NextQuestion() {}

    /// <summary>
    /// Returns to question 1 with the score at zero and rebuilds the question on the next frame;
    /// the quiz state and the faded muscles are left as they are.
    /// </summary>
    public virtual void ResetQuiz() {
        info_shown = false;
        PlayerScore = 0;
        QuestionNumber = 1;
        SelectedAnswer = -1;

        bQuizInit = false;

        showResults = false;
        showInfo = false;
    }

    public virtual void Update() {
        // quizActive mirrors whether the menu's app state is quiz on every frame.
        if(iMenu.GetCurrentAppState() == (int)appState.quiz) quizActive = true;
        else quizActive = false;
    }

    public virtual QuizState GetCurrentQuizState() {
        return currentQuizState;
    }

    public virtual void SetCurrentQuizState(QuizState state) {
        currentQuizState = state;
    }

    public virtual void Unselect() {
        SelectedAnswer = -1;
    }

    public virtual void Select(int index) {
        SelectedAnswer = index;
    }

    public virtual int GetSelected() {
        return SelectedAnswer;
    }

    /// <summary>
    /// Turns drawing off, smoothly resets the camera view and returns the menu to the viewer state.
    /// </summary>
    public virtual void QuitQuiz() {
        SetCurrentQuizState(QuizState.OFF);
        iSceneControl.StartCoroutine(iSceneControl.ResetView());
        iMenu.SetNewAppState(appState.viewer);
    }

    public virtual void Main() {}
}
