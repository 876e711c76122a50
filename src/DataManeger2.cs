/*
 * Holds player 2's chosen Character1 in a static instance. The first copy survives scene loads,
 * and respown2 uses the value to index its prefab array.
 */
using UnityEngine;

public class DataManeger2 : MonoBehaviour
{
    public static DataManeger2 instance;//전역 변수
    public Character1 currentCharacter; // 현재 선택된 캐릭터

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != null)
        {
            // A second copy returns here before DontDestroyOnLoad, so the stored selection stays
            // on the first copy.
            return;
        }
        DontDestroyOnLoad(gameObject);
    }
}
