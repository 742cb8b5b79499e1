/*
 * Lets a clicked object stop every animator and sound in the scene through the game manager,
 * unless it is marked as a bad-vibration object.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class ObjectBehaviour : MonoBehaviour
{

    [SerializeField] GameObject particleVibrationPrefab;

    /// <summary>
    /// When true, clicks on this object are ignored.
    /// </summary>
    [SerializeField] bool badVibrations;

    [SerializeField] Animator animator;

    GameObject particleVibrationGameObject;

    [SerializeField]
    VignetteBehaviour vignetteBehaviour;

    [SerializeField] GameManager gameManager;

    private void Start()
    {
        
    }

    private void Update()
    {
               

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
           
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {

    }

    /// <summary>
    /// The mouse calls this on a left click over this collider.
    /// </summary>
    public void StopAllAnimators()
    {
        if(!badVibrations)
        {

            Debug.Log("Stop");

            gameManager.StopAllAnimators();

        }


    }


    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            
        }
    }




}
