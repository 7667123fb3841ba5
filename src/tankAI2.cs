using UnityEngine;

/// <summary>
/// Enemy tank that turns toward the player, drives closer while far away and fires on a timer once
/// in range.
/// </summary>
public class tankAI2 : MonoBehaviour {
	
	Transform _thisTransform;
	Transform _playerTransform;
	private float lastFireTime;
	private float nextFireTime;
	private float currentVelocity;		// The current speed of the tank
	
	// To be set in the editor
	public GameObject player;			// The player
	public Transform spawnPoint;		// The spawn point for the fire smoke and bullets
	public float maxSpeed = 70.0f;		// The maximum speed of the tank in meters per second
	public float turnSpeed = 90.0f;		// The maximum turning speed of the tank in degrees per second
	public float acceleration = 5.0f;	// The rate of change of velocity in meters per second per second
	public float fireDelay = 2.0f; 		// Minimum delay between shots (in seconds)
	public GameObject bulletObject;
	public GameObject fireEffect;
	
	// Changeable values
	private int fireReady = 1;			// Whether the tank is ready to fire or not
	
	private bool move;				// Whether to move
	private Vector3 originalPosition;			// The tank's spawn position
	private Quaternion originalRotation;		// The tank's spawn rotation
			
	/// <summary>
	/// Only scene mode 0 keeps the tank active, but the spawn pose is recorded either way.
	/// </summary>
	void Start	() {
		int sceneMode = PlayerPrefs.GetInt("sceneMode");
		if (sceneMode == 0) {
			gameObject.SetActive(true);
		} else {
			gameObject.SetActive(false);
		}
		
		_thisTransform = transform;
		originalPosition = transform.position;
		originalRotation = transform.rotation;
		_playerTransform = player.transform;
	}
	
	/// <summary>
	/// Restores the pose from Start and stops the rigidbody; currentVelocity and the fire timer
	/// keep their values.
	/// </summary>
	public void Restart() {
		
		transform.position = originalPosition;
		transform.rotation = originalRotation;
		
		if (rigidbody != null) {
			rigidbody.velocity = Vector3.zero;
			rigidbody.angularVelocity = Vector3.zero;
		}
		
		_thisTransform = transform;
		
		
	}
	
	void FixedUpdate () {
		if( !Game.gameStarted ) return;
		
		Vector3 _direction = (_playerTransform.position - _thisTransform.position).normalized;
		
        float _angle = Vector3.Angle(_thisTransform.forward, _direction);
		
		float _maxDelta = turnSpeed * Time.deltaTime;
		
		Quaternion _desiredRotation = Quaternion.LookRotation(_playerTransform.position - _thisTransform.position);
		
		// Turns at most turnSpeed * deltaTime degrees per step: 90 at 0.02 s gives 1.8, a Slerp
		// fraction of 0.04 for a 45 degree gap.
		if (_maxDelta < _angle) {
			_thisTransform.rotation = Quaternion.Slerp(_thisTransform.rotation, _desiredRotation, _maxDelta / _angle);
		} else {
			_thisTransform.rotation = _desiredRotation;
		}
		
		
		// Drives only beyond 300 units; inside that range it slows down and shoots.
		if( Vector3.Distance(_playerTransform.position, _thisTransform.position) > 300 ) {
			
			transform.Translate(new Vector3(0f, 0f, currentVelocity * Time.deltaTime));
			
			move = true;
		}
		
		
		else {
			
			move = false;
			
			if (fireReady > 0) {
				
				Instantiate(fireEffect, spawnPoint.position, spawnPoint.rotation);
				Instantiate(bulletObject, spawnPoint.position, spawnPoint.rotation);
				
				// Blocks firing until fireDelay passes: a shot at 10 s allows the next from 12 s.
				fireReady = -1;
				
				lastFireTime = Time.time;
				nextFireTime = lastFireTime + fireDelay;
			}
			
			if( Time.time >= nextFireTime)
				fireReady = 1;
		}
		
		if(move) {
			if( currentVelocity <= maxSpeed )
			currentVelocity += acceleration * Time.deltaTime;
		}
		
		else if(currentVelocity > 0)
			currentVelocity -= acceleration*Time.deltaTime;
		
		else if(currentVelocity < 0)
			currentVelocity += acceleration*Time.deltaTime;
		
		// Snaps near-zero speed to zero so deceleration does not overshoot back and forth.
		if( Mathf.Abs(currentVelocity) <= 0.05)
			currentVelocity = 0f;
	}
	

}
