/*
 * Drives an agent that chases the player object, using one coroutine that starts on enable and
 * stops on disable. Each second while the game is not paused, it updates the NavMesh destination
 * and switches between stop and walk animations. It also deals damage while its renderer is on
 * screen. The agent switches itself off after more than timeToDeactive unpaused seconds while not
 * visible, or once the player is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
public class AI : MonoBehaviour
{
    [Separator("player object")]
    [SerializeField] private GameObject player;

    [Separator("Components Attached To AI")]
    [SerializeField] private NavMeshAgent agent;
    [SerializeField] private Renderer _renderer;
    [SerializeField] private Animator _animator;

    private HDK_PlayerHealth player_health;

    /// <summary>
    /// 0 means stopped and 1 means walking; triggers fire only when this value changes, so the
    /// animator is not re-triggered every second.
    /// </summary>
    private float currentState;
    [SerializeField] private ParticleSystem spaunedParticles;
    [SerializeField] private float timeToDeactive = 20;
    [SerializeField] private float damagePerSecond=2;
    private void Start()
    {
        player_health = player.GetComponent<HDK_PlayerHealth>();
    }
    private void OnEnable()
    {
        StartCoroutine(FollowPlayer());
        spaunedParticles.Play();
    }
    private void OnDisable()
    {
        StopAllCoroutines();
    }

    IEnumerator FollowPlayer()
    {
        float timeCount = 0;
        while(true)
        {
            if (!player)
                break;
            if (HDK_PauseManager.GamePaused==false)
            {
                agent.destination = player.transform.position;

                if (agent.remainingDistance < agent.stoppingDistance)
                {
                    if (currentState != 0)
                    {
                        currentState = 0;
                        transform.LookAt(player.transform);
                        _animator.SetTrigger("stop");
                        agent.isStopped = true;


                    }
                }
                else if (currentState != 1)
                {
                    _animator.SetTrigger("walk");
                    transform.LookAt(player.transform);
                    currentState = 1;
                    agent.isStopped = false;


                }
                yield return new WaitForSeconds(1);

               
                // player_health is set in Start, which runs after the first OnEnable; damage is
                // skipped while it is still unset.
                if (_renderer.isVisible && player_health)
                {
                    Debug.Log("InAI");
                    player_health.FallingDamage(damagePerSecond);
                }
                // Counts unpaused one-second steps; with timeToDeactive 20 the agent can switch
                // off from the 21st step onward, once it is not visible.
                timeCount++;


            }
            else
            {
                currentState = 0;
                transform.LookAt(player.transform);
                _animator.SetTrigger("stop");
                agent.isStopped = true;
                yield return new WaitForSeconds(1);


            }
            if (timeCount > timeToDeactive && !_renderer.isVisible)
            {
                break;
            }
        }
        // Reached after either break; disabling runs OnDisable, and a later re-enable starts a
        // fresh coroutine with timeCount back at 0.
        this.gameObject.SetActive(false);

    }
}
