/*
 * After timeToNext seconds it closes the two black animators and loads the next scene in build
 * order one second later, calling Application.Quit if this is the last scene. Update starts that
 * timer once, with isOver as the guard. StopAllAnimators sets a stop flag on every loaded Animator
 * and then silences the audio manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    static GameManager instance;
    public Animator blackUp;
    public Animator blackDown;
    UnityEngine.Object[] animatorObjects;
    public AudioManager audioManager;
    int sceneIndex;

    public float timeToNext;

    WaitForSeconds waitToNext;
    bool isOver = false;

    private void Awake()
    {
        sceneIndex = SceneManager.GetActiveScene().buildIndex;
        // This is built once from timeToNext, so later changes to that field do not change the
        // delay.
        waitToNext = new WaitForSeconds(timeToNext);

    }

    // Start is called before the first frame update
    private void Start()
    {
        // This includes inactive objects as well as active ones.
        animatorObjects = Resources.FindObjectsOfTypeAll(typeof(Animator));
    }

    // Update is called once per frame
    private void Update()
    {

        if (!isOver)
        {
            isOver = true;
            StartCoroutine(ElapseSceneRoutine());
        }

    }



    IEnumerator ElapseSceneRoutine()
    {
        yield return waitToNext;
        isOver = true;
        
        if(SceneManager.sceneCountInBuildSettings-1 == SceneManager.GetActiveScene().buildIndex)
        {
            Application.Quit();
        }

        blackDown.SetBool("Fechar", true);
        blackUp.SetBool("Fechar", true);

        // Example: with timeToNext at 5, the closing starts at 5 s and the next scene loads at
        // about 6 s.
        Invoke("NextScene", 1f);
        StopCoroutine(ElapseSceneRoutine());

    }

    void NextScene()
    {
        int sceneIndex = SceneManager.GetActiveScene().buildIndex;
        sceneIndex++;
        
        
        SceneManager.LoadScene(sceneIndex);
    }

    public void StopAllAnimators()
    {
        foreach (Animator animator in animatorObjects)
        {
            animator.SetBool("stopAnimation", true);
        }
        audioManager.StopBadNoise();
    }


}
