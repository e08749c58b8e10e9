/*
 * Handles bullet hits on head colliders: it applies triple damage to the root Status, records the
 * shot in a static head flag for its slot and adds a head-shot score. Hit_Body reads these flags
 * both in its OnHit checks and in its Update, which turns them into per-slot counts. On scene 11,
 * slots 1, 4 and 7 score only once certain pene objects are gone; while they remain, the shot
 * fails the level instead.
 */
using UnityEngine;
using System.Collections;


public class Hit_Head : AS_BulletHiter
{
    /// <summary>
    /// Static per-slot flags set in OnHit and cleared only in Start. Hit_Body reads them every
    /// frame.
    /// </summary>
    public static bool head1;
    public static bool head2;
    public static bool head3;
    public static bool head4;
    public static bool head5;
    public static bool head6;
    public static bool head7;
    public static bool head8;
    public static bool head9;
    public static bool head10;
    /// <summary>
    /// Checked on scene 11 through Unity's bool conversion for objects, which is false when the
    /// field is unassigned or the object has been destroyed.
    /// </summary>
    public GameObject pene1;
    public GameObject pene4;
    public GameObject pene7;
    public GameObject pene10;
    private ScoreCalculator scoreCalculator;

    void Start()
    {
        // Finds the scene's ScoreCalculator once. The flags are reset here because static fields
        // keep their values across scene loads.
        scoreCalculator = (ScoreCalculator)FindObjectOfType(typeof(ScoreCalculator));
        head1 = false;
        head2 = false;
        head3 = false;
        head4 = false;
        head5 = false;
        head6 = false;
        head7 = false;
        head8 = false;
        head9 = false;
        head10 = false;
    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        

        if (RootObject.GetComponent<Status>())
        {
            // Head shots deal triple damage: a bullet.Damage of 20 becomes 60. The third argument
            // is 2, where Hit_Body passes 0 or 1.
            RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage*3,  bullet.transform.forward * bullet.HitForce,2);
        }

        
        AddAudio(hit.point);
        base.OnHit(hit, bullet);
        Debug.Log("hit name = " + hit.collider.name);

        if (Application.loadedLevel == 11)
        {
            // Example: while pene10 still exists, a hit_head1 shot starts lvlfailed and scores
            // nothing. Once pene10 is destroyed, the same shot raises head1 and scores.
            if (hit.collider.gameObject.tag == "hit_head1")
            {
                // These four tags return after their own check, so the general checks below
                // neither score an allowed shot twice nor flag and score a disallowed one.
                if (!pene10)
                {
                    head1 = true;
                    scoreCalculator.ScoreCalculateHeadShot();
                }
                else
                {
                    StartCoroutine("lvlfailed");
                }
                return;
            }

            if (hit.collider.gameObject.tag == "hit_head4")
            {
                if (!pene10 && !pene1)
                {
                    head4 = true;

                    scoreCalculator.ScoreCalculateHeadShot();
                }
                else
                {
                    StartCoroutine("lvlfailed");
                }
                return;
            }

            if (hit.collider.gameObject.tag == "hit_head7")
            {
                if (!pene10 && !pene1 && !pene4)
                {
                    head7 = true;

                    scoreCalculator.ScoreCalculateHeadShot();
                }
                else
                {
                    StartCoroutine("lvlfailed");
                }
                return;
            }

            if (hit.collider.gameObject.tag == "hit_head10")
            {
                // hit_head10 has no precondition on scene 11.
                head10 = true;

                scoreCalculator.ScoreCalculateHeadShot();
                return;
            }
        }





        // Off scene 11, and for other tags on it, each hit_headN tag raises its flag and scores
        // one head shot.
        if (hit.collider.gameObject.tag == "hit_head1")
        {
            head1 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }
        if (hit.collider.gameObject.tag == "hit_head2")
        {
            head2 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }

        if (hit.collider.gameObject.tag == "hit_head3")
        {
            head3 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }

        if (hit.collider.gameObject.tag == "hit_head4")
        {
            head4 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }

        if (hit.collider.gameObject.tag == "hit_head5")
        {
            head5 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }

        if (hit.collider.gameObject.tag == "hit_head6")
        {
            head6 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }

        if (hit.collider.gameObject.tag == "hit_head7")
        {
            head7 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }
        if (hit.collider.gameObject.tag == "hit_head8")
        {
            head8 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }
        if (hit.collider.gameObject.tag == "hit_head9")
        {
            head9 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }
        if (hit.collider.gameObject.tag == "hit_head10")
        {
            head10 = true;

            scoreCalculator.ScoreCalculateHeadShot();
        }



    }

    /// <summary>
    /// Follows the same failure flow as Hit_Body's lvlfailed, but leaves ui child 6 visible.
    /// </summary>
    IEnumerator lvlfailed()
    {
        yield return new WaitForSeconds(2f);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
        GameObject.FindWithTag("ui").transform.GetChild(35).GetChild(0).gameObject.SetActive(false);
        Time.timeScale = 0;
    }
}
