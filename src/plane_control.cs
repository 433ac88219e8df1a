/*
 * Flies the player's plane on every physics step. Key input tilts the plane one degree at a time
 * and moves a throttle level, Movimiento turns speed and pitch into rigidbody motion, and the HUD
 * shows altitude, speed, distance and warnings that can dock money. A random roll may start an
 * emergency that makes the departure airport the destination and halves its distance. Touching the
 * ground, or the runway with the gear up, crashes the flight; touching the runway with the gear
 * down ends it after a second with a reward, and both paths save money to PlayerPrefs and load the
 * end scene.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class plane_control : MonoBehaviour
{

    /// <summary>
    /// Speed in the plane's own units; the displays and thresholds treat movementSpeed*10 as knots,
    /// so 35 reads as 350 kn.
    /// </summary>
    private float movementSpeed = 2;

    /// <summary>
    /// The throttle level is added to speed each step and ranges up to 4; it goes down to -4 only
    /// while height is 0 or less.
    /// </summary>
    private int speed_lev = 1;

    /// <summary>
    /// Throttle indicator slots 1 to 10, filled in Awake; level L clears slot L+5 and lights slot
    /// L+6.
    /// </summary>
    public Image[] lev_name = new Image[15];


    public Vector3 velocity = Vector3.right;
    /// <summary>
    /// True during the takeoff roll, when force is added instead of velocity being set.
    /// </summary>
    private bool empieza = true;
    public Sprite[] plane = new Sprite[7];
    public Sprite[] ld_plane = new Sprite[7];
    /// <summary>
    /// A random value from 1 to 9; the emergency happens only when it is 6.
    /// </summary>
    private int emergency;

    /// <summary>
    /// The landing gear is down when this is true; it starts down.
    /// </summary>
    private bool tren = true;

    private float t = 15;

    private int max_angulo = 5;

    public Color32 sel;
    public Color32 clear;
    public Image i1;
    public Image i2;
    public Image i3;
    public Image i4;
    public Image i5;
    public Image i6;
    public Image i7;
    public Image i8;
    public Image i9;
    public Image i10;

    public GameObject Speedlever;
    public GameObject speedtxt;
    public Text au_alt;
    public Text au_spd;
    public Text alt_txt;
    public Text spd_txt;
    public GameObject bot__up;
    public GameObject bot_do;
    public GameObject more_speed;
    public GameObject less_speed;
    public GameObject ld_gear;
    public Text end_dist;
    public Text Land_gear_txt;
    public Color32 green;
    public Color32 white;
    public Color32 red;
    public Text alert;
    public Text flaps_txt;
    public Text SpeedBrakes_txt;

    public GameObject v_layout;
    public GameObject pc_ui;
    public Rigidbody2D rb;
    /// <summary>
    /// Pitch in whole degrees, changed by one for each step a key is held.
    /// </summary>
    private int angulo;
    /// <summary>
    /// Altitude in feet as shown on the HUD.
    /// </summary>
    private int height;

    private bool Autopilot_state = false;

    public Vector2 mov;
    private int ac_state;
    private Vector2 old;
    private int old_ang;
    private int old_speed;

    private float spd_chng;

    public Transform r_obj;

    public Vector2 Start_pos;

    public Transform end;
    /// <summary>
    /// Whole units from the plane to the destination's x, with each x truncated separately.
    /// </summary>
    private int dist;
    public int sel_plane;

    /// <summary>
    /// Working copy of the saved money; only Crash and End write it back.
    /// </summary>
    private int money;

    public AudioSource source;
    public AudioClip[] au = new AudioClip[3];
    /// <summary>
    /// Makes the emergency fire at most once.
    /// </summary>
    private bool counting = true;

    public translate Translate;
    private int volume;
    private bool happen_emergency = false;
    private float emergency_time;
    private int emergency_tipe;
    public Text pc_flaps;
    public Text pc_spdbk;
    public Text pc_ldgear;
    public Text pc_rev;
    private bool stt_acc;
    private bool SpeedBrake;
    private float old_spd;
    private bool choque;
    /// <summary>
    /// Starts false, but Awake's Flaps call turns it on, so flights begin with flaps set.
    /// </summary>
    private bool flap_state;

    void Awake()
    {
        // The emergency roll and its countdown of 5 to 14 seconds are fixed once per flight.
        emergency = UnityEngine.Random.Range(1, 10);
        emergency_time = UnityEngine.Random.Range(5, 15);
        Translate = gameObject.GetComponent<translate>();
        volume = PlayerPrefs.GetInt("volume", 100);
        empieza = true;
        // The start x reuses movementSpeed's initial 2, and both the transform and the body are
        // placed there at y -1.5.
        this.transform.position = new Vector2(movementSpeed, -1.5f);
        rb.MovePosition(new Vector2(movementSpeed, -1.5f));
        rb.gravityScale = 1f;
        // speed_lev starts at 0 here, not at its field value of 1.
        speed_lev = 0;
        rb.drag = 20f;
        sel_plane = PlayerPrefs.GetInt("pnum", 0);
        money = PlayerPrefs.GetInt("money");

        // The array is rebuilt so slot 0 stays empty and slots 1 to 10 hold i1 to i10.
        lev_name = new Image[15];
        lev_name[1] = i1;
        lev_name[2] = i2;
        lev_name[3] = i3;
        lev_name[4] = i4;
        lev_name[5] = i5;
        lev_name[6] = i6;
        lev_name[7] = i7;
        lev_name[8] = i8;
        lev_name[9] = i9;
        lev_name[10] = i10;

        for (int i = 1; i < 11; i++)
        {
            lev_name[i].color = clear;
        }

        Flaps();
     }


    void FixedUpdate()
    {
        // volume holds 0 to 100 and AudioSource.volume takes 0 to 1, so the saved value is scaled.
        source.volume = volume / 100f;

        // Time.deltaTime inside FixedUpdate returns the fixed step, so this counts down in
        // seconds.
        emergency_time -= Time.deltaTime;
        if(emergency_time <= 0)
        {
            if (counting && emergency == 6)
            {
                counting = false;

                SceneManager.LoadScene("emergency", LoadSceneMode.Additive);
                // end_num becomes the departure, so the report names it as the arrival, and
                // end_pos is halved, e.g. 1600 becomes 800, which end_map's per-frame read uses to
                // move the airport closer.
                PlayerPrefs.SetInt("end_num", PlayerPrefs.GetInt("stg_num"));
                float end_pos = PlayerPrefs.GetFloat("end_pos");
                PlayerPrefs.SetFloat("end_pos", end_pos / 2);
                happen_emergency = true;
            }
        }
        
        // Input and the HUD run first, so the HUD inside Control sees the height and dist left
        // from the previous step; motion then uses this step's pitch and throttle.
        Control();
        Movimiento();
        // The cast truncates toward zero, so any y from -0.99 to 0.99 gives 0 ft and y 2.7 gives
        // 200 ft.
        height = (int)transform.position.y;
        height = height * 100;
        Autopilot();
        // A fresh random factor each step, used by the next Movimiento, makes acceleration uneven.
        spd_chng = UnityEngine.Random.Range(0.5f, 2f);
        if (tren)
        {
            GetComponent<SpriteRenderer>().sprite = ld_plane[sel_plane];
        }else
        {
            GetComponent<SpriteRenderer>().sprite = plane[sel_plane];
        }

        dist = (int)end.position.x - (int)this.transform.position.x;

        if (SpeedBrake)
        {
            // The speed brakes take 1 speed unit, which is 10 kn, off per second.
            movementSpeed -= 1f * Time.deltaTime;
        }
        Debug.Log(speed_lev + 5);
        // Only the current slot stays lit: moving up clears the slot below, and moving down clears
        // the one above, e.g. level 2 clears slots 7 and 9 and lights slot 8.
        lev_name[speed_lev + 5].color = clear;
        lev_name[speed_lev + 6].color = sel;

        if (speed_lev <= 3)
        {
            lev_name[speed_lev + 7].color = clear;
        }

        // Pitch past 60 degrees either way costs 50 each step and plays the first clip.
        if (angulo > 60)
        {
            money -= 50;
            source.clip = au[0];
            source.Play();
        }

        if (angulo < -60)
        { 
            money -= 50;
            source.clip = au[0];
            source.Play();
        }
    }

    private void PC_cont()
    {
        // Hides the touch controls and shows the keyboard HUD on every step.
        bot__up.SetActive(false);
        bot_do.SetActive(false);
        v_layout.SetActive(false);
        pc_ui.SetActive(true);
        ld_gear.SetActive(false);

        // The arrows act while held, one degree per step; W and S act on release, one throttle
        // level per press.
        if (Input.GetKey(KeyCode.DownArrow))
        {
            Baja_av();
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            Sube_av();
        }

        if (Input.GetKeyUp(KeyCode.W))
        {
            Increase_Speed();
        }

        if (Input.GetKeyUp(KeyCode.S))
        {
            Decrease_Speed();
        }

        if (Input.GetKeyDown(KeyCode.P))
        {
            Clear_TO();
        }

        if (Input.GetKeyDown(KeyCode.G))
        {
            // Same toggle as Land_gear.
            if (tren)
            {
                tren = false;
            }
            else
            {
                tren = true;
            }
        }

        if (Input.GetKeyDown(KeyCode.F))
        {
            Flaps();
        }

        if (Input.GetKeyDown(KeyCode.B))
        {
            SpeedBrakes();
        }


        Update_UI_PC();
    }

    private void Movil_cont()
    {
        bot__up.SetActive(true);
        bot_do.SetActive(true);
        more_speed.SetActive(true);

        less_speed.SetActive(true);
        ld_gear.SetActive(true);
        v_layout.SetActive(true);
        pc_ui.SetActive(false);

        Update_UI_Mov();
    }

    private void Update_UI_PC()
    {
        if (height > 0)
        {
            alt_txt.text = height.ToString() + "ft";
        }
        else {
            alt_txt.text = "--- ft";
        }
        if (tren)
        {
            pc_ldgear.color = green;
        }
        else
        {
            pc_ldgear.color = white;
        }

        // The cast applies before the multiply, so a speed of 3.7 shows 30 kn, not 37.
        spd_txt.text = ((int)movementSpeed * 10).ToString() + "kn";
        old_spd = movementSpeed;

        if (!flap_state)
        {
            pc_flaps.color = white;
        }
        else
        {
            pc_flaps.color = green;
        }
        Debug.Log(Translate);
        end_dist.text = Translate.tran(29) + ": " + dist.ToString();

        // Below 500 ft with flaps off, a warning shows; otherwise the alert text and the sound
        // clear, and any later matching check can still overwrite the text and clip.
        if (height < 500 && !flap_state)
        {
            spd_txt.color = red;
            alert.text = Translate.tran(24); //"GREAT SPEED";

            money -= (int)Time.deltaTime;
            source.clip = au[1];
            source.Play();

        }
        else
        {
            spd_txt.color = white;
            alert.text = "";
            source.Stop();
        }
        if (!tren && height < 500)
        {
            alert.text = Translate.tran(23); //"LANDING GEAR";
            money -= (int)Time.deltaTime;
            source.clip = au[2];
            source.Play();
        }
        // Overspeed means above 350 kn, which is a speed above 35.
        if (movementSpeed * 10 > 350)
        {
            alert.text = Translate.tran(28); //"OVERSPEEDING";
            alert.color = red;
            money -= (int)Time.deltaTime;
        }

        if (movementSpeed * 10 < 0)
        {
            pc_rev.color = green;
        }else
        {
            pc_rev.color = white;
        }

        // On the keyboard HUD these warnings start at 200 kn above 10 ft; the touch HUD uses 150
        // kn.
        if (flap_state && movementSpeed * 10 > 200 && height > 10)
        {
            alert.text = Translate.tran(24); //"GREAT SPEED";
            alert.color = red;
            money -= (int)Time.deltaTime;
            source.clip = au[1];
            source.Play();
        }

        if (tren && movementSpeed * 10 > 200 && height > 10)
        {
            alert.text = Translate.tran(23); //"LANDING GEAR";
            alert.color = red;
            money -= (int)Time.deltaTime;
            source.clip = au[2];
            source.Play();
        }

        if (SpeedBrake)
        {
            pc_spdbk.color = green;
        }
        else
        {
            pc_spdbk.color = white;
        }
        Debug.Log(source.clip);
    }

    public void Control()
    {
        // Always uses keyboard control and its HUD.
        PC_cont();
    }

    public void Land_gear()
    {
        if (tren)
        {
            tren = false;
        }
        else
        {
            tren = true;
        }
    }

    public void Baja_av()
    {
        // Keeps angulo and the transform's rotation in step, one degree at a time.
        angulo--;
        this.transform.Rotate(0f, 0f, -1);
        ac_state = 0;
    }

    public void Sube_av()
    {
        angulo++;
        this.transform.Rotate(0f, 0f, 1);
        ac_state = 1;
    }

    public void Increase_Speed()
    {
        // Raises the level only below 350 kn and only up to 4, then shows the level number in
        // place of the lever.
        if (movementSpeed * 10 < 350)
        {
            if (speed_lev < 4)
            {
                speed_lev++;
            }
        }
        Speedlever.SetActive(false);
        speedtxt.SetActive(true);
        speedtxt.GetComponentInChildren<Text>().text = speed_lev.ToString();
    }

    public void Decrease_Speed()
    {
        // In the air the level stops at 0; on the ground it can go down to -4, which gives
        // negative speed and lights pc_rev.
        if (height > 0)
        {
            if (speed_lev > 0)
            {
                speed_lev--;
            }
        }
        else
        {
            if (speed_lev > -4)
            {
                speed_lev--;
                Debug.Log(speed_lev + 5);
            }
        }

        Speedlever.SetActive(false);
        speedtxt.SetActive(true);
        speedtxt.GetComponentInChildren<Text>().text = speed_lev.ToString();
    }
    
    public void SpeedBrakes()
    {
        // Toggles the brake that FixedUpdate applies and recolors the touch label.
        if (SpeedBrake)
        {
            SpeedBrake = false;
            SpeedBrakes_txt.color = white;
        }
        else {
            SpeedBrake = true;
            SpeedBrakes_txt.color = green;
        }
    }

    private void Movimiento()
    {
        // Speed grows by the factor times the level per second, e.g. level 2 with a factor of 1.5
        // adds 3 units, or 30 kn, each second.
        movementSpeed += spd_chng * speed_lev * Time.deltaTime;
        if (!empieza)
        {
            // In the air, the body's velocity is set directly from speed and pitch; at 20 units
            // and 30 degrees that is about (17.3, 10).
            float x = movementSpeed * Mathf.Cos((angulo * Mathf.PI) / 180);
            float y = movementSpeed * Mathf.Sin((angulo * Mathf.PI) / 180);

            velocity += new Vector3(x, y);
            rb.velocity = new Vector2(x, y);

        }
        else
        {
            if (stt_acc)
            {
                movementSpeed += 0.4f;
            }
            // On the roll, the accumulated velocity grows each step and is applied as a force
            // scaled by the step length.
            velocity += new Vector3(movementSpeed, 0f);
            rb.AddForce(velocity * Time.deltaTime);
        }

        // Above 50 kn the takeoff roll ends and the airborne branch takes over.
        if (movementSpeed * 10 > 50)
        {
            empieza = false;
        }
        // Above 360 kn a whole unit comes off each step, which holds the speed near 36.
        if (movementSpeed * 10 > 360)
        {
            movementSpeed -= 1;
        }

    }

    public void Autopilot_chg()
    {
    }

    private void au_eniende()
    {
    }

    private void au_apaga()
    {
    }

    public void inc_alt(int dif)
    {
    }

    public void des_alt(int dif)
    {
    }

    public void au_chspeed(int dif)
    {
    }

    private void Clear_TO()
    {
        // P ends the takeoff roll at once, whatever the speed.
        empieza = false;
        rb.gravityScale = 1f;
    }

    private void Autopilot()
    {
    }

    private void Update_UI_Mov()
    {
        if (height > 0)
        {
            alt_txt.text = height.ToString() + "ft";
        }
        else {
            alt_txt.text = "--- ft";
        }
        if (tren)
        {
            Land_gear_txt.color = green;
        }
        else
        {
            Land_gear_txt.color = white;
        }

        spd_txt.text = ((int)movementSpeed * 10).ToString() + "kn";
        old_spd = movementSpeed;

        if (!flap_state)
        {
            flaps_txt.color = white;
        }
        else {
            flaps_txt.color = green;
        }

        // Unlike the keyboard HUD, this puts no separator after the label and adds an nm suffix.
        end_dist.text = Translate.tran(29) + dist.ToString() + "nm";

        if (height < 500 && !flap_state)
        {
            spd_txt.color = red;
            alert.text = Translate.tran(24); //"GREAT SPEED";

            money -= (int)Time.deltaTime;
            source.clip = au[1];
            source.Play();

        }
        else
        {
            spd_txt.color = white;
            alert.text = "";
            source.Stop();
        }
        if (!tren && height < 500)
        {
            alert.text = Translate.tran(23); //"LANDING GEAR";
            money -= (int)Time.deltaTime;
            source.clip = au[2];
            source.Play();
        }
        if (movementSpeed * 10 > 350)
        {
            alert.text = Translate.tran(28); //"OVERSPEEDING";
            alert.color = red;
            money -= (int)Time.deltaTime;
            source.clip = au[3];
            source.Play();
        }
        // The touch HUD starts these warnings at 150 kn instead of 200.
        if (flap_state && movementSpeed * 10 > 150 && height > 10)
        {
            alert.text = Translate.tran(24); //"GREAT SPEED";
            alert.color = red;
            source.clip = au[1];
            source.Play();
            money -= (int)Time.deltaTime;
        }

        if (tren && movementSpeed * 10 > 150 && height > 10)
        {
            alert.text = Translate.tran(23); //"LANDING GEAR";
            alert.color = red;
            source.clip = au[2];
            source.Play();
            money -= (int)Time.deltaTime;
        }
    }

    public void Respawn()
    {
        Debug.Log(r_obj.position);
        // Moves the plane to r_obj's position, and the velocity field takes the same vector.
        transform.position = r_obj.position;
        Debug.Log("cambiazo");
        Debug.Log(transform.position);
        Debug.Log(velocity);
        velocity = r_obj.position;
        Debug.Log("v2"+velocity);
    }
    private void Crash()
    {
        // Like End, a crash counts once, and a flight that has already ended can't crash.
        if (choque)
            return;
        choque = true;
        // A crash wipes all money and saves it at once; crash set to 1 makes end_game show 0
        // passengers.
        money = 0;
        Debug.Log("crash");
        PlayerPrefs.SetInt("money", money);
        SceneManager.LoadScene("end", LoadSceneMode.Additive);
        PlayerPrefs.SetInt("crash", 1);
    }


    void OnCollisionEnter2D(Collision2D other)
    {
        // The ground always crashes the plane; the runway crashes it only with the gear up.
        if (other.collider.tag == "Ground")
        {
            Crash();
        }

        if (other.collider.tag == "Pista")
        {
            if (!tren)
                Crash();
            else
            {
                StartCoroutine(End());


                Debug.Log("pista");
            }
        }
    }

    IEnumerator End()
    {
        Debug.Log("final" + choque);
        // choque guards against the collision and the trigger both starting this and paying twice,
        // and against paying after a crash.
        if (!choque)
        {
            
            choque = true;
            Debug.Log("final");
            // The one-second wait comes before the payout, and since choque is already set,
            // nothing can crash the flight in the meantime.
            yield return new WaitForSeconds(1f);
            PlayerPrefs.SetInt("crash", 0);
            // A landing pays 70, plus 60 after an emergency, e.g. 100 saved becomes 230.
            money += 50;
            money += 20;
            if (happen_emergency)
            {
                money += 60;
            }
            PlayerPrefs.SetInt("money", money);
            SceneManager.LoadScene("end", LoadSceneMode.Additive);
        }

    }

    void OnTriggerEnter2D(Collider2D colision)
    {
        if (colision.tag == "Finish")
        {
            // A Finish trigger puts the plane back at r_obj at a cost of 20, which is only saved
            // when the flight later ends.
            transform.position = r_obj.transform.position;
            money -= 20;
        }
        // With the gear up the runway's collider crashes the plane, so its trigger pays nothing.
        if (colision.tag == "Pista" && tren)
        {
            StartCoroutine(End());
            Debug.Log("pista");
        }
    }

    public void Flaps()
    {
        // Flaps stop the low-altitude speed alert and lower the speed at which the airborne
        // warning starts.
        if (!flap_state)
            flap_state = true;
        else
            flap_state = false;
    }
}
