/*
 * Each frame, the agent is steered toward the target. Within five units the rigidbody is unfrozen
 * and idle plays; farther away the rigidbody is frozen and run plays.
 */
using UnityEngine;

public class NavMeshJava : MonoBehaviour {
    public Transform target;
    public bool dead;
    private NavMeshAgent agent;
    public GUISkin skin;
    public GUIStyle style;
    public float distance;

    public void Start() {
        dead = false;
        agent = this.GetComponent<NavMeshAgent>();
    }
    // Update is called once per frame
    public void Update() {
        agent.SetDestination(target.position);
        distance = Vector3.Distance(target.position, this.transform.position);
        // The boundary counts as near: a distance of exactly 5 plays idle, while 5.01 freezes and
        // runs.
        if (distance <= 5) {
            this.rigidbody.constraints = RigidbodyConstraints.None;
            this.animation.Play("idle");
        } else {
            this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
            this.animation.Play("run");
        }
    }

    public void Main() {}
}
