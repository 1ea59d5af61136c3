/*
 * Spawns a copy of a randomly chosen car object at this spawner's X and Z, with Y set to 0, and
 * gives it a random material. m_cooldown starts at 0, so the first car appears on the first
 * physics step, and after that one appears every 3 seconds.
 */
using UnityEngine;

public class CarLogic : MonoBehaviour
{
    [SerializeField]
    GameObject[] m_Cars;
    [SerializeField]
    Material[] m_Materials;
        float m_cooldown;
        Vector3 m_spawnposition;

    GameObject m_Car;
    // Start is called before the first frame update
    void Start()
    {
        m_spawnposition = this.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void FixedUpdate()
    {
        m_cooldown -= Time.deltaTime;
        if (m_cooldown <= 0)
        {
            m_Car = m_Cars[Random.Range(0, m_Cars.Length)];
            // The material is set on the chosen source object before it is copied, so the clone
            // takes it from there.
            m_Car.GetComponent<Renderer>().material = m_Materials[Random.Range(0, m_Materials.Length)];
            GameObject clone = Instantiate(m_Car);

            clone.transform.position = new Vector3(m_spawnposition.x, 0, m_spawnposition.z);
            m_cooldown = 3f;
        }
    }
}
