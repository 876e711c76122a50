/*
 * Drives player 2's HP slider on the Canvas, and PlayerMove2 calls it once for each hit taken.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hp2 : MonoBehaviour
{
    private float maxHp = 100f;
    private float curHP = 100f;
    [SerializeField]
    private Slider hpbar1;
    // Start is called before the first frame update
    void Start()
    {
        hpbar1.value = curHP / maxHp;
    }
    public void HandleHp1()
    {
        // Each call removes 20 of 100, so the bar steps 0.8, 0.6 and so on down to 0 after five
        // hits.
        curHP -= 20;
        hpbar1.value = curHP / maxHp;
        hpbar1.value = Mathf.Lerp(hpbar1.value, curHP / maxHp, Time.deltaTime * 10f);
    }
}
