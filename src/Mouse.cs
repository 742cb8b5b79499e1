/*
 * Makes this object follow the cursor. On a left click it tests the collider under the cursor,
 * playing a ClickBehavior sound or else asking an ObjectBehaviour to stop the scene's animators.
 */
using UnityEngine;

public class Mouse : MonoBehaviour
{

    private void Start()
    {
        transform.position = Vector2.zero;
    }

    private void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            //Take pos
            RaycastHit2D ray = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero, 100);

            if (ray.collider != null)
            {

                print("click");
                    
                // A collider with both components only plays the sound.
                if (ray.collider.GetComponent<ClickBehavior>() != null)
                {

                    print("Info");

                    ray.collider.GetComponent<ClickBehavior>().PlaySound();
                }

                else if (ray.collider.GetComponent<ObjectBehaviour>() != null)
                {
                    print("object");

                    ray.collider.GetComponent<ObjectBehaviour>().StopAllAnimators();

                }






            }

        }



        Vector2 newPositionMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Assigning a Vector2 sets z to 0, so the object stays on the 2D plane.
        transform.position = newPositionMouse;
       
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        
    }



}
