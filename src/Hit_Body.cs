/*
 * Turns bullet hits on enemy body colliders into damage, hit reactions and per-slot hit counts,
 * and also handles traffic, walker, jeep and health targets. OnHit damages the root Status, then
 * uses the hit's tag, or a head flag raised by Hit_Head, to raise static ene flags, signal a
 * per-scene controller on scenes 9 to 12, play "react", and start coroutines. Update copies
 * Hit_Head's head flags into the ene flags, turns each raised flag into one counter increment and
 * clears it. Every instance shares the flags and counters, and each instance's Start resets them.
 * The coroutines reach the most recently hit object through the shared obj field.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Hit_Body : AS_BulletHiter
{

    /// <summary>
    /// Hit flags, one per enemy slot, shared by every Hit_Body instance. OnHit raises them and the
    /// next Update turns each into one increment of its counter and clears it, so several hits on
    /// one slot before that Update count once.
    /// </summary>
    public static bool ene1 = false;
    public static bool ene2 = false;
    public static bool ene3 = false;
    public static bool ene4 = false;
    public static bool ene5 = false;
    public static bool ene6 = false;
    public static bool ene7 = false;
    public static bool ene8 = false;
    public static bool ene9 = false;
    public static bool ene10 = false;
    public GameObject pene1;
    public GameObject pene4;
    public GameObject pene7;
    public GameObject pene10;
    public static int eneseq;
    public GameObject explosionObj;
    int levels;
    bool levelfour = false;

    public AudioClip blast;
    /// <summary>
    /// Restores full volume and sets Time.timeScale back to 1, which undoes the pause set by
    /// lvlfailed. It then zeroes all shared flags and counters. Because these are static, any
    /// Hit_Body whose Start runs after play has begun also wipes the counts the other instances
    /// have built up.
    /// </summary>
    void Start()
    {
        AudioListener.volume = 1;
        levels = Application.loadedLevel;
        Time.timeScale = 1f;


        ene1 = false;
        ene2 = false;
        ene3 = false;
        ene4 = false;
        ene5 = false;
        ene6 = false;
        ene7 = false;
        ene8 = false;
        ene9 = false;
        ene10 = false;
		eneseq = 0;
		levelfour = false;

        enemycount1 = 0;
        enemycount2 = 0;
        enemycount3 = 0;
        enemycount4 = 0;
        enemycount5 = 0;
        enemycount6 = 0;
        enemycount7 = 0;
        enemycount8 = 0;
        enemycount9 = 0;
        enemycount10 = 0;
    }

    /// <summary>
    /// Per-slot tallies. Only Update increments them, and only when it finds the matching ene flag
    /// raised.
    /// </summary>
    public static int enemycount1;
    public static int enemycount2;
    public static int enemycount3;
    public static int enemycount4;
    public static int enemycount5;
    public static int enemycount6;
    public static int enemycount7;
    public static int enemycount8;
    public static int enemycount9;
    public static int enemycount10;
    public GameObject maincamera;


    private GameObject obj;
    public GameObject text;
    public GameObject healtbox;
    public GameObject healthboxbtn;
    /// <summary>
    /// Runs for each bullet hit on this collider. Damage and audio come first, so the hp checks
    /// below read hp after ApplyDamage has run. The tag checks are separate ifs, not else-ifs. On
    /// scenes 9 to 12 a scene block runs, and then the general block runs as well. Each check also
    /// passes when its Hit_Head flag is set, whatever the tag, so while head1 is raised any hit on
    /// any Hit_Body also raises ene1.
    /// </summary>
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        if (RootObject.GetComponent<Status>())
        {
            // Random.Range with int arguments excludes the upper bound, so the third argument is 0
            // or 1. Hit_Head passes 2 here instead.
            RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range(0, 2));
        }


        AddAudio(hit.point);
        base.OnHit(hit, bullet);
        Debug.Log("hit name is = " + hit.collider.name);
        // Scene 11 also signals SequenceController for slots 1, 4, 7 and 10. Example: a hit tagged
        // ene1 that leaves hp at 3 sets newchk1, plays react and starts startAni. The general ene1
        // check below then plays react again and starts a second startAni. The next Update still
        // turns the single ene1 flag into just one step, from 0 to 1, for enemycount1.
        if (Application.loadedLevel == 11)
        {
            if (hit.collider.gameObject.tag == "ene1" || Hit_Head.head1)
            {

                SequenceController.newchk1 = true;
                obj = hit.collider.gameObject;
                // React plays only while hp is above 1. A hit that leaves hp at 1 or less skips
                // both the react and the later return animation.
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    // Coroutines are started by their method names as strings. Renaming startAni,
                    // startAni2 or lvlfailed breaks these calls at runtime, not at compile time.
                    StartCoroutine("startAni");
                }
                ene1 = true;
                Debug.Log("hit ene1");
            }


            if (hit.collider.gameObject.tag == "ene4" || Hit_Head.head4)
            {
                 
                    SequenceController.newchk4 = true;
                    obj = hit.collider.gameObject;
                    if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                    {
                        hit.collider.gameObject.GetComponent<Animation>().Play("react");
                        StartCoroutine("startAni");
                    }
                    ene4 = true;
                    
                    Debug.Log("hit ene4");
                
            }


            if (hit.collider.gameObject.tag == "ene7" || Hit_Head.head7)
            {
                SequenceController.newchk7 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                ene7 = true;
                Debug.Log("hit ene7");
            }



            if (hit.collider.gameObject.tag == "ene10" || Hit_Head.head10)
            {
                obj = hit.collider.gameObject;
                SequenceController.newchk10 = true;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                ene10 = true;
                Debug.Log("hit ene10");
            }
        }

        // Scene 9 signals EnemyRunLevel7 for slots 1 to 7. Slot 1 uses newchk and the other slots
        // use newchkN.
        if (Application.loadedLevel == 9)
        {
            if (hit.collider.gameObject.tag == "ene1" || Hit_Head.head1)
            {

                obj = hit.collider.gameObject;
                ene1 = true;
                EnemyRunLevel7.newchk = true;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene1");


            }
            if (hit.collider.gameObject.tag == "ene2" || Hit_Head.head2)
            {
                ene2 = true;
                EnemyRunLevel7.newchk2 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene2");
            }


            if (hit.collider.gameObject.tag == "ene3" || Hit_Head.head3)
            {

                ene3 = true;
                EnemyRunLevel7.newchk3 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene3");
            }


            if (hit.collider.gameObject.tag == "ene4" || Hit_Head.head4)
            {
                ene4 = true;
                EnemyRunLevel7.newchk4 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene4");
            }



            if (hit.collider.gameObject.tag == "ene5" || Hit_Head.head5)
            {

                ene5 = true;
                EnemyRunLevel7.newchk5 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene5");
            }


            if (hit.collider.gameObject.tag == "ene6" || Hit_Head.head6)
            {
                ene6 = true;
                EnemyRunLevel7.newchk6 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene6");

                if (Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17)
                {
                    StartCoroutine("lvlfailed");
                }
            }

            if (hit.collider.gameObject.tag == "ene7" || Hit_Head.head7)
            {
                ene7 = true;
                EnemyRunLevel7.newchk7 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene7");
            }
        }


        // Scene 10 follows the same pattern, signaling EnemyRunLevel8 for slots 1 to 3.
        if (Application.loadedLevel == 10)
        {
            if (hit.collider.gameObject.tag == "ene1" || Hit_Head.head1)
            {

                obj = hit.collider.gameObject;
                ene1 = true;
                EnemyRunLevel8.newchk = true;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene1");


            }
            if (hit.collider.gameObject.tag == "ene2" || Hit_Head.head2)
            {
                ene2 = true;
                EnemyRunLevel8.newchk2 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene2");
            }


            if (hit.collider.gameObject.tag == "ene3" || Hit_Head.head3)
            {

                ene3 = true;
                EnemyRunLevel8.newchk3 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene3");
            }
        }


        // Scene 12 follows the same pattern, signaling EnemyRunLevel10 for slots 1 to 5.
        if (Application.loadedLevel == 12)
        {
            if (hit.collider.gameObject.tag == "ene1" || Hit_Head.head1)
            {

                obj = hit.collider.gameObject;
                ene1 = true;
                EnemyRunLevel10.newchk = true;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene1");


            }
            if (hit.collider.gameObject.tag == "ene2" || Hit_Head.head2)
            {
                ene2 = true;
                EnemyRunLevel10.newchk2 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene2");
            }


            if (hit.collider.gameObject.tag == "ene3" || Hit_Head.head3)
            {

                ene3 = true;
                EnemyRunLevel10.newchk3 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene3");
            }


            if (hit.collider.gameObject.tag == "ene4" || Hit_Head.head4)
            {
                ene4 = true;
                EnemyRunLevel10.newchk4 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene4");
            }



            if (hit.collider.gameObject.tag == "ene5" || Hit_Head.head5)
            {

                ene5 = true;
                EnemyRunLevel10.newchk5 = true;
                obj = hit.collider.gameObject;
                if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
                {
                    hit.collider.gameObject.GetComponent<Animation>().Play("react");
                    StartCoroutine("startAni");
                }
                Debug.Log("hit ene5");
            }
        }

        // The general checks run on every scene, including right after a scene block has handled
        // the same hit. They cover slots 1 to 10 and signal no controller.
        if (hit.collider.gameObject.tag == "ene1" || Hit_Head.head1)
        {

            obj = hit.collider.gameObject;
            ene1 = true;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            Debug.Log("hit ene1");


        }
        if (hit.collider.gameObject.tag == "ene2" || Hit_Head.head2)
        {

            obj = hit.collider.gameObject;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            ene2 = true;
            Debug.Log("hit ene2");
        }


        if (hit.collider.gameObject.tag == "ene3" || Hit_Head.head3)
        {

            obj = hit.collider.gameObject;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            ene3 = true;
            Debug.Log("hit ene3");
        }


        if (hit.collider.gameObject.tag == "ene4" || Hit_Head.head4)
        {
            obj = hit.collider.gameObject;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            ene4 = true;
            Debug.Log("hit ene4");
        }



        if (hit.collider.gameObject.tag == "ene5" || Hit_Head.head5)
        {

            obj = hit.collider.gameObject;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            ene5 = true;
            Debug.Log("hit ene5");
        }


        if (hit.collider.gameObject.tag == "ene6" || Hit_Head.head6)
        {

            obj = hit.collider.gameObject;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            ene6 = true;
            Debug.Log("hit ene6");

            // On scenes 15, 16 and 17, a hit on slot 6 or slot 8 fails the level once lvlfailed's
            // delay has passed.
            if (Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17)
            {
                StartCoroutine("lvlfailed");
            }
        }

        if (hit.collider.gameObject.tag == "ene7" || Hit_Head.head7)
        {

            obj = hit.collider.gameObject;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            ene7 = true;
            Debug.Log("hit ene7");
        }

        if (hit.collider.gameObject.tag == "ene8" || Hit_Head.head8)
        {

            obj = hit.collider.gameObject;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            ene8 = true;
            Debug.Log("hit ene8");

            if (Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17)
            {
                StartCoroutine("lvlfailed");
            }
        }

        if (hit.collider.gameObject.tag == "ene9" || Hit_Head.head9)
        {

            obj = hit.collider.gameObject;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            ene9 = true;
            Debug.Log("hit ene9");
        }

        if (hit.collider.gameObject.tag == "ene10" || Hit_Head.head10)
        {

            obj = hit.collider.gameObject;
            if (hit.collider.gameObject.GetComponent<Status>().hp > 1)
            {
                hit.collider.gameObject.GetComponent<Animation>().Play("react");
                StartCoroutine("startAni");
            }
            ene10 = true;
            Debug.Log("hit ene10");
        }


        // A traffic hit turns off CharterScript1 on the hit object's parent chain and then fails
        // the level.
        if (hit.collider.gameObject.tag == "traffic")
        {
            obj = hit.collider.gameObject;
            obj.GetComponentInParent<CharterScript1>().enabled = false;

            
            StartCoroutine("lvlfailed");

        }
        // FindWithTag returns a single Bullet-tagged object, so only that one object is destroyed.
        // startAni2 then plays the walker's death and shows the failure dialog.
        if (hit.collider.gameObject.tag == "walkers")
        {
            obj = hit.collider.gameObject;
            Destroy(GameObject.FindWithTag("Bullet"));
            StartCoroutine("startAni2");
        }

        // Spawns explosionObj at the position of the hit object's transform and plays blast once
        // through this object's AudioSource. The level does not fail here.
        if (hit.collider.gameObject.tag == "jeeptarget")
        {
            Instantiate(explosionObj, hit.transform.position, Quaternion.identity);
            levelfour = true;
            GetComponent<AudioSource>().PlayOneShot(blast);

        }

        // A health hit hides healtbox and shows healthboxbtn in its place.
        if (hit.collider.gameObject.tag == "health")
        {
            print("health");
            healtbox.SetActive(false);
            healthboxbtn.SetActive(true);
        }
    }

    /// <summary>
    /// Runs each frame on every Hit_Body instance. Only Hit_Head's Start clears the head flags, so
    /// while head1 stays set, each instance's Update raises ene1 and then counts it. Example: with
    /// three Hit_Body instances, enemycount1 grows by 3 every frame.
    /// </summary>
    void Update()
    {

        if (Hit_Head.head1)
        {
            ene1 = true;
            Debug.Log("hit ene1");
        }
        if (Hit_Head.head2)
        {
            ene2 = true;
            Debug.Log("hit ene2");
        }
        if (Hit_Head.head3)
        {
            ene3 = true;
            Debug.Log("hit ene3");
        }
        if (Hit_Head.head4)
        {
            ene4 = true;
            Debug.Log("hit ene4");
        }
        if (Hit_Head.head5)
        {
            ene5 = true;
            Debug.Log("hit ene5");
        }
        // On scenes 15 to 17, head flags 6 and 8 also fail the level. Each frame that either flag
        // is set starts one more lvlfailed coroutine.
        if (Hit_Head.head6)
        {
            ene6 = true;
            Debug.Log("hit ene6");

            if (Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17)
            {
                StartCoroutine("lvlfailed");
            }
        }
        if (Hit_Head.head7)
        {
            ene7 = true;
            Debug.Log("hit ene7");
        }
        if (Hit_Head.head8)
        {
            ene8 = true;
            Debug.Log("hit ene8");

            if (Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17)
            {
                StartCoroutine("lvlfailed");
            }
        }
        if (Hit_Head.head9)
        {
            ene9 = true;
            Debug.Log("hit ene9");
        }
        if (Hit_Head.head10)
        {
            ene10 = true;
            Debug.Log("hit ene10");
        }
        // Each raised flag becomes a single increment and is cleared in the same frame. The first
        // instance whose Update runs consumes flags that OnHit raised, so later instances in that
        // frame see them only if a head flag raises them again.
        if (ene1)
        {
            enemycount1++;
            ene1 = false;
        }
        if (ene2)
        {
            enemycount2++;
            ene2 = false;
        }
        if (ene3)
        {
            enemycount3++;
            ene3 = false;
        }
        if (ene4)
        {
            enemycount4++;
            ene4 = false;
        }
        if (ene5)
        {
            enemycount5++;
            ene5 = false;
        }
        if (ene6)
        {
            enemycount6++;
            ene6 = false;
        }
        if (ene7)
        {
            enemycount7++;
            ene7 = false;
        }
        if (ene8)
        {
            enemycount8++;
            ene8 = false;
        }
        if (ene9)
        {
            enemycount9++;
            ene9 = false;
        }
        if (ene10)
        {
            enemycount10++;
            ene10 = false;
        }

         
       






        if (Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17)
        {
            if (ene6 || ene8)
            {
                StartCoroutine("lvlfailed");
            }
        }

    }


    /// <summary>
    /// Waits 0.7 s of scaled time after the react. It then sets the enemy walking if its
    /// charterscript2 is enabled, and attacking otherwise. It reads the shared obj field only when
    /// the wait ends, so if another hit lands in between, both coroutines act on the later target.
    /// </summary>
    IEnumerator startAni()
    {
        yield return new WaitForSeconds(0.7f);

        if (obj.GetComponent<charterscript2>().enabled)
            obj.GetComponent<Animation>().Play("walk");
        else
            obj.GetComponent<Animation>().Play("attack");
    }

    /// <summary>
    /// After 2 s of scaled time, opens the failure dialog through the MainCamera's GameDialogs and
    /// hides child 6 and child 35/0 of the ui object. Each StartCoroutine call runs a separate copy
    /// of this sequence.
    /// </summary>
    IEnumerator lvlfailed()
    {
        yield return new WaitForSeconds(2f);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
        GameObject.FindWithTag("ui").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.FindWithTag("ui").transform.GetChild(35).GetChild(0).gameObject.SetActive(false);
        // A timeScale of 0 also halts every WaitForSeconds coroutine that is still waiting, such
        // as a pending startAni.
        Time.timeScale = 0;


    }
    /// <summary>
    /// Unlike lvlfailed, this does not pause time. After 0.2 s it stops the walker's CharterScript1
    /// and crossfades to death. After 3 s more it shows text, hides the same ui children and opens
    /// the failure dialog.
    /// </summary>
    IEnumerator startAni2()
    {
        yield return new WaitForSeconds(0.2f);
        obj.GetComponentInParent<CharterScript1>().enabled = false;
        obj.GetComponentInParent<Animation>().CrossFade("death");
        yield return new WaitForSeconds(3f);

        text.SetActive(true);
        GameObject.FindWithTag("ui").transform.GetChild(35).GetChild(0).gameObject.SetActive(false);
        GameObject.FindWithTag("ui").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
    }
}
