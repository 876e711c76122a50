/*
 * Drives the HP slider on the Canvas for player 1, and PlayerMove calls it on every hit.
 */
using UnityEngine;
using UnityEngine.UI;
public class HP : MonoBehaviour
{
    private float maxHp = 100f;
    private float curHP = 100f;
    [SerializeField]
    private Slider hpbar;

    // Start is called before the first frame update
    void Start()
    {
        hpbar.value = curHP / maxHp;
    }
    public void HandleHp()
    {
        // Each call removes 20 of 100, so the bar reads 0.8, 0.6 and so on, reaching 0 after five
        // hits.
        curHP -= 20f;
        hpbar.value = curHP / maxHp;
        hpbar.value = Mathf.Lerp(hpbar.value, curHP / maxHp, Time.deltaTime * 10f);
    }
}
