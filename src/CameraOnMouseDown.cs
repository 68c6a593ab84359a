using UnityEngine;

//Класс для обработки моментов когда игрок нажал на поля
public class CameraOnMouseDown : MonoBehaviour {

    //Метод вызывается каждый кадр
    void Update () {
	    if (Input.GetMouseButtonDown(0))
	    {
	        // A zero direction and zero distance make this a point test: only a 2D collider under
	        // the tap is hit.
	        var hit =
	            Physics2D.Raycast(
	                new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
	                    Camera.main.ScreenToWorldPoint(Input.mousePosition).y), Vector2.zero, 0f);
	        if (hit)
	        {
	            // Objects without OnMouseDownMy are skipped silently.
	            hit.collider.gameObject.SendMessage("OnMouseDownMy", SendMessageOptions.DontRequireReceiver); //отрпавка смс на клетку
            }
        }
	}
}
