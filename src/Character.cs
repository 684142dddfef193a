/*
 * The player unit. FixedUpdate refreshes isGrounded through CheckGround, and Update reads that
 * flag while polling static request flags, PlayerPrefs and input. Other scripts and UI set the
 * flags: canShut, canMelee, canJumpend, canRun, canMig and DemageCharacter. From them Update
 * drives weapon visibility, animator state, facing, movement and jumping. On Android or iOS with a
 * signed-in user, it also reports achievements and new high scores. When lives reach zero it
 * resets Creature.json, writing a default file if it is missing. It then stores the level's
 * respawn point in PlayerPrefs and reloads the level named by the "Level" pref.
 */
using System.Collections;
using System.IO;
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(Animator))]
[RequireComponent(typeof(SpriteRenderer))]

public class Character : Unit
{
    //Google Play
    # region Android Achiv and Leader id
    //Android google play achiv id
    const string GoogleSAchiv1 = "YOUR_GOOGLE_ACHIEVEMENT_ID_1";
    const string GoogleSAchiv2 = "YOUR_GOOGLE_ACHIEVEMENT_ID_2";
    const string GoogleSAchivMonster3 = "YOUR_GOOGLE_ACHIEVEMENT_ID_3";
    const string GoogleSAchivMonster4 = "YOUR_GOOGLE_ACHIEVEMENT_ID_4";
    const string GoogleSAchivMonster5 = "YOUR_GOOGLE_ACHIEVEMENT_ID_5";
    //Android google play leader id
    const string LeaderBoardGoogle = "YOUR_GOOGLE_LEADERBOARD_ID";
    //Apple leader id
    const string LeaderBoardApple = "YOUR_APPLE_LEADERBOARD_ID";
    //Apple achiv id
    const string AppleSAchiv1 = "YOUR_APPLE_ACHIEVEMENT_ID_1";
    const string AppleSAchiv2 = "YOUR_APPLE_ACHIEVEMENT_ID_2";
    const string AppleSAchiv3 = "YOUR_APPLE_ACHIEVEMENT_ID_3";
    const string AppleSAchiv4 = "YOUR_APPLE_ACHIEVEMENT_ID_4";
    const string AppleSAchiv5 = "YOUR_APPLE_ACHIEVEMENT_ID_5";
     # endregion
    //Config monster
    string path;
    string file;
    string jsonString;
    //Objects
    public GameObject CheckGroundPlayer;
    public GameObject BosLevel3;
    public float x;
    public float y;
    public float z;
    /// <summary>
    /// One-shot damage request from other scripts; Update consumes it with a single ReceiveDamage
    /// and clears it.
    /// </summary>
    public static bool DemageCharacter = false;
    //Gun
    public GameObject ShutUI;
    public GameObject MeleeUI;
    /// <summary>
    /// canShut and canMelee are one-shot attack requests cleared after use; canTakeGun and
    /// canTakeMelle gate whether they do anything.
    /// </summary>
    public static bool canShut = false;
    public static bool canTakeMelle = false;
    public static bool canTakeGun = false;
    public static bool canMelee = false;
    public GameObject Melle;
    public GameObject MeleeIndicator;
    public GameObject SwordInd1;
    public GameObject SwordInd2;
    public GameObject SwordInd3;
    public GameObject SwordInd4;
    public GameObject gun;
    public GameObject SoundJump;
    public GameObject SoundShut;
    public AudioSource SoundSword;
    //Indikators over mele picking
    public static bool showSwords = true;
    /// <summary>
    /// Static counter for the melee weapon. Update maps it onto four indicator objects and refills
    /// it to 100 once it reaches zero.
    /// </summary>
    public static int SwordDemage = 100;
    //Jump parameters bool
    public static bool canJumpend = false;
    public static bool canRun = false;
    public static bool canMig = false;
    private bool isGrounded = false;
    private LivesBar livesBar;
    private Bullet bullet;
    private Rigidbody2D rigidbody;
    private Animator animator;
    private SpriteRenderer sprite;
    /// <summary>
    /// 1 means facing right and 2 means facing left; CameraController and Shoot read it too.
    /// </summary>
    public static int PlayerDirection = 1;
    public Vector3 userDirection = Vector3.right;
    public static int movespeed = 3;
    [SerializeField]
    public static int lives = 5;
   
    //player variables
    [SerializeField]
    private float speed = 3.0f;
    [SerializeField]
    private float jumpForce = 0.1f;

    public int Lives
    {
        get { return lives; }
        set
        {
            // Only values below 5 are stored. For example, setting 6 leaves lives unchanged, but
            // the bar refreshes either way.
            if (value < 5)
                lives = value;
            livesBar.Refresh();
        }
    }
    private CharState State
    {
        get
        {
            // State lives only as the Animator's integer "State" parameter, so the last write in a
            // frame is what the animator sees.
            return (CharState)animator.GetInteger("State");
        }
        set
        {
            animator.SetInteger("State", (int)value);
        }
    }
    private void Awake()
    {
        livesBar = FindObjectOfType<LivesBar>();
        rigidbody = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        sprite = GetComponentInChildren<SpriteRenderer>();
        // The bullet prefab is loaded once from Resources and cloned by Shoot.
        bullet = Resources.Load<Bullet>("Bullet");
    }
    private void FixedUpdate()
    {
        CheckGround();
    }  
    private void Update()
    {
     #region Android Achiv and Leaders
     //achievemnt trigger
        if (Application.platform == RuntimePlatform.Android && Social.localUser.authenticated)
        {
            if (PlayerPrefs.GetInt("Score") == 20)
            {
                GetTheAchiv(GoogleSAchiv1);
            }           
            if (PlayerPrefs.GetInt("Score") == 40)
            {
                GetTheAchiv(GoogleSAchiv2);
            }        
            if (PlayerPrefs.GetInt("MonsterCount") == 3)
            {
                GetTheAchiv(GoogleSAchivMonster3);
            }
            if (PlayerPrefs.GetInt("MonsterCount") == 10)
            {
                GetTheAchiv(GoogleSAchivMonster4);
            }
            if (PlayerPrefs.GetInt("MonsterCount") == 30)
            {
                GetTheAchiv(GoogleSAchivMonster5);
            }
            //Leader board posting
            if (PlayerPrefs.GetInt("Score") > PlayerPrefs.GetInt("HighScore"))
            {
                // HighScore is raised before reporting, so each new best score is posted once
                // rather than every frame.
                PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("Score"));
                Social.ReportScore(PlayerPrefs.GetInt("Score"), LeaderBoardGoogle, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("Insert Leader table ok");
                    }
                });
            }
        }
        #endregion
        #region Apple Achiv and Leaders
        //achievemnt trigger
        if (Application.platform == RuntimePlatform.IPhonePlayer && Social.localUser.authenticated)
        {
            if (PlayerPrefs.GetInt("Score") == 20)
            {
                GetTheAchiv(AppleSAchiv1);
            }           
            if (PlayerPrefs.GetInt("Score") == 40)
            {
                GetTheAchiv(AppleSAchiv2);
            }        
            if (PlayerPrefs.GetInt("MonsterCount") == 3)
            {
                GetTheAchiv(AppleSAchiv3);
            }
            if (PlayerPrefs.GetInt("MonsterCount") == 10)
            {
                GetTheAchiv(AppleSAchiv4);
            }
            if (PlayerPrefs.GetInt("MonsterCount") == 30)
            {
                GetTheAchiv(AppleSAchiv5);
            }
            //Leader board posting
            if (PlayerPrefs.GetInt("Score") > PlayerPrefs.GetInt("HighScore"))
            {
                PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("Score"));
                Social.ReportScore(PlayerPrefs.GetInt("Score"), LeaderBoardApple, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("Insert Leader table ok");
                    }
                });
            }
        }
        #endregion
        //Hitting character -1 live
        if (DemageCharacter == true)
        {
            ReceiveDamage();
            DemageCharacter = false;
        }
        //Demage inticator sword
        if (SwordDemage <= 100) { SwordInd1.SetActive(true); SwordInd2.SetActive(false); SwordInd3.SetActive(false); SwordInd4.SetActive(false); }
        if (SwordDemage <= 60) { SwordInd1.SetActive(false); SwordInd2.SetActive(true); SwordInd3.SetActive(false); SwordInd4.SetActive(false); }
        if (SwordDemage <= 40) { SwordInd1.SetActive(false); SwordInd2.SetActive(false); SwordInd3.SetActive(true); SwordInd4.SetActive(false); }
        if (SwordDemage <= 10) { SwordInd1.SetActive(false); SwordInd2.SetActive(false); SwordInd3.SetActive(false); SwordInd4.SetActive(true); }
        // At zero the melee weapon is lost and the counter is refilled for the next pickup.
        if (SwordDemage <= 0) { canTakeMelle = false; SwordDemage = 100; }
        //Gun state
        if (PlayerPrefs.GetInt("Shut") == 1) { canTakeGun = true; }
        if (PlayerPrefs.GetInt("Shut") == 0) { canTakeGun = false; }
        if (canTakeGun == true)
        {
            // Writing 1 back persists a gun picked up during play.
            PlayerPrefs.SetInt("Shut", 1);
            gun.SetActive(true);
            ShutUI.gameObject.SetActive(true);
        }
        else { gun.SetActive(false); ShutUI.gameObject.SetActive(false); };
        // Re-running the setter refreshes the lives bar every frame.
        Lives = lives;
        if (canTakeMelle == true)
        {
            showSwords = false;
            MeleeIndicator.gameObject.SetActive(true);
            MeleeUI.SetActive(true);
            Melle.SetActive(true);
        }
        else { showSwords = true; MeleeIndicator.SetActive(false); MeleeUI.SetActive(false); Melle.SetActive(false); };
        //shut
        if (canShut == true && canTakeGun == true)
        {
            // A shot sets Firing only when grounded. In the air the Jump state from CheckGround
            // stays unless Shoot changes it.
            if (isGrounded) State = CharState.Firing;
            Shoot();
            SoundShut.GetComponent<AudioSource>().Play();
            canShut = false;
        }
        // Stay
        else if (isGrounded) State = CharState.Idle;
        // slay
        if (canMelee == true && canTakeMelle == true)
        {
            if (isGrounded) State = CharState.Melee;           
            SoundSword.Play();
            canMelee = false;
        }
        // Return check
        if (lives <= 0)
        {
            // Ensures the monster config exists before it is read. The default written here marks
            // every boss and monster entry as 1.
            if (File.Exists(Application.persistentDataPath + "/Config/Creature.json"))
            {
            }                
            else
            {
                Debug.Log("File not found");
                StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/Config/Creature.json");
                writer.Write("{\"BosLevel1\":1,\"MonsterLevel1\":[1,1,1,1,1,1],\"BosLevel2\":1,\"MonsterLevel2\":[1,1,1,1,1,1,1,1],\"BosLevel3\":1,\"MonsterLevel3\":[1,1,1,1,1,1]}");
                writer.Close();
            }
            path = Application.persistentDataPath + "/Config/Creature.json";
            jsonString = File.ReadAllText(path);
            Creature creatures = JsonUtility.FromJson<Creature>(jsonString);
            Lives = 5;
            // Lives = 5 is ignored by the setter's below-5 rule, apart from refreshing the bar.
            // This direct assignment performs the actual refill.
            lives = 5;
            if (PlayerPrefs.GetString("Level") == "game")
            {
                PlayerPrefs.SetFloat("X", -10.02f);
                PlayerPrefs.SetFloat("Y", -0.85f);
                PlayerPrefs.SetFloat("Z", 0f);
                // Only the first level resets its monster and boss flags to 1 and saves them; the
                // other levels just store their respawn point.
                creatures.MonsterLevel1[0] = 1;
                creatures.MonsterLevel1[1] = 1;
                creatures.MonsterLevel1[2] = 1;
                creatures.MonsterLevel1[3] = 1;
                creatures.MonsterLevel1[4] = 1;
                creatures.MonsterLevel1[5] = 1;
                creatures.BosLevel1 = 1;
                File.WriteAllText(path, JsonUtility.ToJson(creatures));
            }
            if (PlayerPrefs.GetString("Level") == "level2")
            {
                PlayerPrefs.SetFloat("X", -4.04f);
                PlayerPrefs.SetFloat("Y", 0.88f);
                PlayerPrefs.SetFloat("Z", 2.7f);           
            }
            if (PlayerPrefs.GetString("Level") == "level3")
            {
                // A spatialBlend of 1 makes the level-three boss audio fully 3D.
                BosLevel3.GetComponent<AudioSource>().spatialBlend = 1;
                PlayerPrefs.SetFloat("X", -4.677f);
                PlayerPrefs.SetFloat("Y", -1.121f);
                PlayerPrefs.SetFloat("Z", 1.5f);                
            }
            // The scene is reloaded by the name in the "Level" pref; the static lives value
            // carries the refilled 5 into it.
            Application.LoadLevel(PlayerPrefs.GetString("Level"));
            canMig = false;
        }//Return check
        //jump
        if (isGrounded && Input.GetButtonDown("Jump")) Jump();
        // canJumpend is a one-shot jump request that plays the jump sound. It waits while the
        // player is airborne, so it is honoured on landing.
        if(isGrounded && canJumpend)
        {
            SoundJump.GetComponent<AudioSource>().Play();
            if (isGrounded)
            { 
                Jump();
                canJumpend = false;
            }
        }
        //Character return back
        if(isGrounded && canMig == true)
        {      
            State = CharState.Mig;
        }
        //run
        if (Input.GetAxis("Horizontal") > 0.0f)
        {
            PlayerDirection = 1;
            // Facing is shown by the sign of the x scale rather than the sprite's flipX.
            this.transform.localScale = new Vector3(0.2452132f, 0.2452132f, 0.2452132f);
        }
        if (Input.GetAxis("Horizontal") < 0.0f)
        {
            PlayerDirection = 2;
            this.transform.localScale = new Vector3(-0.2452132f, 0.2452132f, 0.2452132f);
        }
        // Reapplying the scale from PlayerDirection keeps the facing correct when another script
        // changes the direction.
        if (PlayerDirection == 1)
        {
            this.transform.localScale = new Vector3(0.2452132f, 0.2452132f, 0.2452132f);
        }
        if (PlayerDirection == 2)
        {
            this.transform.localScale = new Vector3(-0.2452132f, 0.2452132f, 0.2452132f);
        }
        if (canRun == true)
        {
            // With canRun set, the player keeps moving in the facing direction without input.
            // Input in this frame has already updated PlayerDirection above.
            if (PlayerDirection == 1 || Input.GetAxis("Horizontal") > 0.0f)
            {
                transform.Translate(userDirection * movespeed * Time.deltaTime);
            }
            if (PlayerDirection == 2 || Input.GetAxis("Horizontal") < 0.0f)
            {
                transform.Translate(-userDirection * movespeed * Time.deltaTime);
            }
            if (isGrounded)
                State = CharState.Run;
        }
    }
    //run
    private void Run()
    {
        Vector3 direction = transform.right * Input.GetAxis("Horizontal");
        transform.position = Vector3.MoveTowards(transform.position, transform.position - direction, speed * Time.deltaTime);
        sprite.flipX = direction.x < 0.0f;
        Debug.Log(direction);
        if (isGrounded) State = CharState.Run;
    }
    //jump
    private void Jump()
    {        
        // A single impulse of jumpForce along the character's up axis; Update only calls it while
        // grounded.
        rigidbody.AddForce(transform.up * jumpForce, ForceMode2D.Impulse);
    }
    //shoot
    private void Shoot()
    {         
        if (!isGrounded) State = CharState.Firing; 
        Vector3 position = transform.position;      
        // The bullet spawns 0.15 to the right and 0.5 above the pivot, whichever way the player
        // faces.
        position.x += 0.15f;
        position.y += 0.5f;
        Bullet newBullet = Instantiate(bullet, position, bullet.transform.rotation);
        // Tagging the shooter lets OnTriggerEnter2D ignore the player's own bullets.
        newBullet.Parent = gameObject;      
        if (PlayerDirection == 1)
        {
            // The bullet's travel direction is its own right vector, negated when facing left.
            newBullet.Direction = newBullet.transform.right * 1.0f;
        }
        if (PlayerDirection == 2)
        {
            newBullet.Direction = newBullet.transform.right * -1.0f;
        }
    }
    //Damage the player
    public override void ReceiveDamage()
    {
        Lives--;
        // Zeroing velocity first makes the upward knockback impulse of 8 the same however the
        // player was moving.
        rigidbody.velocity = Vector3.zero;
        rigidbody.AddForce(transform.up * 8f, ForceMode2D.Impulse);
        Debug.Log(" LIVES: "+lives);
    }
    //kill the player
    public override void ReturnPlayer()
    {
        // Costs one life, shows the Mig state for 0.3 seconds and teleports to the respawn point
        // stored in PlayerPrefs.
        Lives--;
        canMig = true;   
        StartCoroutine(CharacterIdle(10f));     
        gameObject.transform.position = new Vector3(PlayerPrefs.GetFloat("X"), PlayerPrefs.GetFloat("Y"), PlayerPrefs.GetFloat("Z"));
        Debug.Log(" LIVES: " + lives);
    }
    IEnumerator CharacterIdle(float delay)
    {
        // The wait is a fixed 0.3 seconds.
        yield return new WaitForSeconds(0.3f);
        canMig = false;
    }
    //Ground
    private void CheckGround()
    {       
        // Grounded means at least one collider tagged "Ground" overlaps a 0.3 radius circle at the
        // pivot. Every physics step spent airborne forces the Jump state.
        Collider2D[] collider = Physics2D.OverlapCircleAll(transform.position, 0.3f);
        int h = 0;
        foreach (Collider2D col in collider)
        {
            Debug.Log(col.tag);
            if (col.tag == "Ground")
                h = 1;
        }
        if (h == 1)
            isGrounded = true;
        else
            isGrounded = false;
            if (isGrounded==false)
            {
            State = CharState.Jump;
            }
    }
    private void OnTriggerEnter2D(Collider2D collider)
    {
        Bullet bullet = collider.gameObject.GetComponent<Bullet>();
        // Only bullets fired by someone else hurt the player.
        if (bullet && bullet.Parent != gameObject)
        {            
            ReceiveDamage();
        }
    }
    private void GetTheAchiv(string id)
    {
        // Reporting progress 100 marks the achievement as fully completed.
        Social.ReportProgress(id, 100, (bool success) =>
        {
            if (success)
            {
            }
        });
    }
}
