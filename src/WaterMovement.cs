/*
 * Every frame, this scrolls the material's texture offset along a ping-pong of time, sets the
 * material alpha and tiles the texture by waveScale on both axes.
 */
using UnityEngine;

[System.Serializable]
public class WaterMovement : MonoBehaviour {

	public float speedX = 0.7f;
        public float speedY = 0.7f;
        public float alpha = 0.5f;
        public float waveScale = 3;
        
	public void Update () {
            float time = Time.time;
            // PingPong bounces time × speed between 0 and 100, so the offset stays within 0 to 15;
            // at speed 0.7 and 10 s, 7 × 0.15 = 1.05.
            float xScroll = (Mathf.PingPong (time * speedX, 100)) * .15f;
            float yScroll = (Mathf.PingPong (time * speedY, 100)) * .15f;

            // Scroll main texture based on time

            renderer.material.mainTextureOffset = new Vector2(xScroll, yScroll);
            // The color is copied, edited and assigned back, because a property's struct cannot be
            // changed in place.
            Color tempColor = renderer.material.color ; tempColor.a =alpha; renderer.material.color = tempColor; 

             renderer.material.mainTextureScale = new Vector2(waveScale, waveScale);
        }

}
