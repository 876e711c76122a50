/*
 * Player 2's copy of the portrait picker. A click writes a Character1 value into
 * DataManeger2.instance, lights this portrait and dims every other entry of Chars1.
 */
using UnityEngine;

public enum Character1
{
    RabPl,
    PigPl,
}
public class SelceChar2 : MonoBehaviour
{
    SpriteRenderer sr;
    public Character1 character;
    public SelceChar2[] Chars1;


    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        // Each portrait starts dimmed, so none looks chosen until one is clicked.
        sr.color = new Color(-50f, -50f, -50f);
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnMouseUpAsButton()
    {
        DataManeger2.instance.currentCharacter = character;
        Onselect2();
        // Chars1 may include this portrait; the check below skips it so it keeps full color.
        for (int a = 0; a < Chars1.Length; a++)
        {
            if (Chars1[a] != this)
            {
                Chars1[a].onDeSelect2();
            }
        }
    }
    private void onDeSelect2()//캐릱테 변경됬을때 밝기조절
    {
        sr.color = (new Color(-50f, -50f, -50f));
    }
    private void Onselect2()//캐릭터 선택되있을때
    {
        sr.color = (new Color(1f, 1f, 1f));
    }
}
