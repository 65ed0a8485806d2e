/*
 * Turns steer.wheelAngle by 900 per second while sol_deger (up, capped at 500) or sag_deger (down,
 * capped at -500) is set. After release, a still-set sol_deger2 or sag_deger2 returns the wheel to
 * 0 and is then cleared.
 */
using UnityEngine;

public class ok_kontrol : MonoBehaviour {

	public static bool sag_deger;
	public static bool sol_deger;

    public static bool sag_deger2;
    public static bool sol_deger2;
    
	void Start() {
		sag_deger = false;
		sol_deger = false;
	}
		

	void Update() {

		if (sol_deger) {
			// At 60 fps this adds 15 per frame, so 500 is reached in about 0.56 s.
			steer.wheelAngle += Time.deltaTime * 900;
			if (steer.wheelAngle > 500) {
				steer.wheelAngle = 500;
			}
		} else if(!sol_deger && sol_deger2)
        { 
            steer.wheelAngle -= Time.deltaTime * 900;
            if (steer.wheelAngle < 0)
            {
                steer.wheelAngle = 0;
                sol_deger2 = false;
            }
             
        }

        if (sag_deger)
        {
            steer.wheelAngle -= Time.deltaTime * 900;
            if (steer.wheelAngle < -500) {
                steer.wheelAngle = -500;
            }
			
		}  else if(!sag_deger && sag_deger2) {
            steer.wheelAngle += Time.deltaTime * 900;
            if (steer.wheelAngle > 0) {
                steer.wheelAngle = 0;
                sag_deger2 = false;
            } 
        }

    }
}
