/*
 * Keeps player 1's chosen Character in a static instance. The first copy survives scene loads, and
 * spawners cast the value to an index into their prefab arrays.
 */
using UnityEngine;
public class DataManeger : MonoBehaviour
{
    public static DataManeger instance;//전역 변수
    public Character currentCharacter; // 현재 선택된 캐릭터

    void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
        else if (instance != null)
        {
            // Later copies return before DontDestroyOnLoad, so they stay tied to their own scene
            // and never replace instance.
            return;
        }
        DontDestroyOnLoad(gameObject);
    }

}
