using UnityEngine;

/// <summary>
/// Sits on a level object whose children are that level's birds. Counts the birds left and shot,
/// and once the birds attack, each bird left takes damage health a second from the player.
/// </summary>
public class EnemyCounter : MonoBehaviour
{
    public static int enemies, Totalenemies;
    public float damage = 10;

    void Start()
    {
        enemies = Totalenemies = transform.childCount;
    }

    void Update()
    {
        enemies = transform.childCount;
        FPSInputController.score = Totalenemies - enemies;
        if (FPSInputController.emeniesStartAttack)
        {
            FPSInputController.health -= enemies * damage * Time.deltaTime;
        }
    }
}
