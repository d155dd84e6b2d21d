/*
 * Drifts the object with the device gyroscope's rotation rate inside a box around its starting
 * position. Start records that position and enables the gyro when the device supports one and has
 * more than one processor. It then computes the box and doubles zIndex, which FixedUpdate uses as
 * the movement scale. FixedUpdate moves the object while no game is playing and amenu is hidden,
 * or once oyunsonu is set.
 */
using UnityEngine;

public class gyroKontrol : MonoBehaviour {

    public oyunKontrol oyunScript;
    public GameObject amenu;

	public Gyroscope gyro;
	public bool gyroActive;

	public int zIndex = 1;
	public int gKatsayi = 1000;
	public Vector2 hKatsayi = new Vector2(500,500);
	public Vector3 varsayilanKonum;
	public Vector2 max;
	public Vector2 min;

    public bool oyunsonu;

	// Use this for initialization
	public void Start () {
		varsayilanKonum = transform.position;
		if(SystemInfo.supportsGyroscope && SystemInfo.processorCount > 1)
		{
			gyro = Input.gyro;
			gyro.enabled = true;
            gyroActive = true;
		}
		else
			gyroActive = false;
		// The box half-size is |zIndex|*hKatsayi/gKatsayi, so with the defaults 1, 500 and 1000 it
		// is 0.5 on each axis; a negative zIndex swaps the signs so min stays below max.
		if(zIndex < 0)
		{
			max.x = varsayilanKonum.x - zIndex*hKatsayi.x/gKatsayi;
			min.x = varsayilanKonum.x + zIndex*hKatsayi.x/gKatsayi;
			max.y = varsayilanKonum.y - zIndex*hKatsayi.y/gKatsayi;
			min.y = varsayilanKonum.y + zIndex*hKatsayi.y/gKatsayi;
		}
		else
		{
			min.x = varsayilanKonum.x - zIndex*hKatsayi.x/gKatsayi;
			max.x = varsayilanKonum.x + zIndex*hKatsayi.x/gKatsayi;
			min.y = varsayilanKonum.y - zIndex*hKatsayi.y/gKatsayi;
			max.y = varsayilanKonum.y + zIndex*hKatsayi.y/gKatsayi;
		}
		// The doubling comes after the bounds, so with the defaults each step moves
		// rotationRate*2/1000, and a negative zIndex reverses the direction.
		zIndex *= 2;
	}
	
	public void FixedUpdate () {
		if(gyroActive && !oyunScript.OyunOynaniyor && !amenu.activeSelf)
		{
			// Rotation about y moves x and rotation about x moves -y; each axis is then clamped to
			// the box.
			transform.position = transform.position + new Vector3(gyro.rotationRate.y,-gyro.rotationRate.x,0)*zIndex/gKatsayi;
			Vector3 konum = transform.position;
			konum.x = Mathf.Clamp(transform.position.x, min.x, max.x);
			transform.position = konum;
			konum = transform.position;
			konum.y = Mathf.Clamp(transform.position.y, min.y, max.y);
			transform.position = konum;
		}
        else if (oyunsonu && gyroActive)
        {
            transform.position = transform.position + new Vector3(gyro.rotationRate.y, -gyro.rotationRate.x, 0) * zIndex / gKatsayi;
            Vector3 konum = transform.position;
            konum.x = Mathf.Clamp(transform.position.x, min.x, max.x);
            transform.position = konum;
            konum = transform.position;
            konum.y = Mathf.Clamp(transform.position.y, min.y, max.y);
            transform.position = konum;
        }
	}
}
