/*
 * Provides a clickable portrait for player 1's character choice. A click stores this portrait's
 * Character in DataManeger.instance, lights this portrait and dims every other portrait in Chars.
 */
using UnityEngine;

public enum Character
{
    RabPl,
    PigPl,
}
public class SelceChar : MonoBehaviour
{
    SpriteRenderer sr;
    public Character character;
    public SelceChar[] Chars;


    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        // Every portrait starts dimmed, so none looks chosen until one is clicked.
        sr.color = new Color(-50f, -50f, -50f);
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnMouseUpAsButton()
    {
        DataManeger.instance.currentCharacter = character;
        Onselect2();
        // Chars may include this portrait; the check below skips it so it stays lit.
        for (int a = 0; a < Chars.Length; a++)
        {
            if (Chars[a] != this)
            {
                Chars[a].onDeSelect();
            }
        }
    }
    private void onDeSelect()//플레이어1 캐릭터 선택 바꿀때 밝기
    {
        sr.color = (new Color(-50f, -50f, -50f));
    }
    private void Onselect2()//플레이어1 선택시 기본 밝기
    {
        sr.color = (new Color(1f, 1f, 1f));
    }
}
