/*
 * Drives the player rig each frame. It turns the rig about the world Y axis from the rotation
 * buttons and the slide area, and moves it through a CharacterController from the virtual
 * joystick, relative to its current heading. It also applies its own falling and respawn lift,
 * drains play time or health by distance moved, shakes and resets the child camera, and picks an
 * attack target from new touches. The GamePreferenceScript found in Start supplies speeds, invert
 * and shake settings, and receives the target and stamina changes. Start must run before Update,
 * and ShakeFOV briefly offsets the field of view through coroutines.
 */
using UnityEngine;
using System.Collections;



public class CameraControlScript : MonoBehaviour 
{
	public bool inHouse;

	/// <summary>
	/// Start sets this to 1, which scales stick input by 0.6. Values above 1 scale it by 0.2. Only
	/// 0 leaves input unscaled, and only 0 charges play time or health for moving.
	/// </summary>
	public int poseState;

	// 左スティックの移動距離とカメラ向きの角度
	public float rotationSpeed = 0.75f;
	public float movementSpeed = 5f;
	public Vector2 PadPosition = Vector2.zero;

	private CharacterController controller;
	private GameObject CameraGameObject;

	// 今のキャラが走ってるか、立ってるか、しゃがんでるか
	public bool isStand = true;

	// カメラの移動変数
	private Vector3 moveDirection = Vector3.zero;
	private float CameraMoveTime;

	// 画面をスライドさせる専用のオブジェクト GameObject
	private GameObject GamePad;
	private CustomVirtualDigitalPadScript DPad_Script;

	// カメラのスライドして回転するところのエリア
	private bool nowPressed;
	/// <summary>
	/// Update applies this once and then resets it to zero, so a turn continues only on frames
	/// where it is set again.
	/// </summary>
	public float rotatePressed;
	private UnityEngine.GameObject CameraSlideZone;
	private Vector2 FirstTouchPosition = new Vector2();
	private GamePreferenceScript GP_Script;

	// character move
	private float CharacterDownForce;

	// カメラ演出用
	public GameObject ChildMainCamera;
	private float FovDefault = 40.0f;

	// エフェクト演出用
	private float oppositeValue = 1.0f;


	public bool gameCameraOn = true;


	// カメラ回転の反転オプション
	private float inverseCameraRotation = 1.0f;




	void Start()
	{
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		rotationSpeed = GP_Script.Config_CameraRotSpeed;

		
		controller = GetComponent<CharacterController>(); //characterControllerコンポーネントを取得しておく
		CameraGameObject = GameObject.Find("Main Camera");

		CameraMoveTime = 1.0f;

		GamePad = GameObject.Find("VirtualGamePad");
		FirstTouchPosition = Vector2.zero;

		FovDefault = 40.0f;

		
		CameraSlideZone = GameObject.Find("CameraRotationArea");


		poseState = 1;
	}



	private static Vector3 DefaultCameraPosition 	= new Vector3(0.0f, 2f, -3.5f);
	private static Vector3 DefaultCameraRotation 	= new Vector3(15.0f, 0, 0);
		
	private static Vector3 HighCameraPosition 		= new Vector3(0.0f, 8f, -0.5f);
	private static Vector3 HighCameraRotation 		= new Vector3(80.0f, 0, 0);



	int PreTouchCount;

	void Update()
	{
		// The rotation buttons turn the rig the way the slide area does, before their press is
		// cleared.
		if (gameCameraOn)
		{
			transform.Rotate(0, rotatePressed * rotationSpeed * Time.deltaTime * inverseCameraRotation, 0, Space.World);
		}
		rotatePressed =  0f;

		// The yaw is negated so that Unity's clockwise heading becomes the counter-clockwise angle
		// that Cos and Sin expect. RadianDispatch lies a quarter turn ahead and serves as the
		// forward axis. For example, at yaw 0, pad x maps to world x, and pad y maps to world z
		// because cos 90° is 0 and sin 90° is 1.
		float NowRotation = (transform.eulerAngles.y * Mathf.Deg2Rad) * (-1);
		float RadianDispatch = NowRotation + (Mathf.PI * 0.5f); // 90°散らして作る

		float Horizontal = Input.GetAxis("Horizontal");
		float Vertical = Input.GetAxis("Vertical");

		if (poseState > 1)
		{
			Horizontal *= 0.2f;
			Vertical *= 0.2f;
		}
		else if (poseState > 0)
		{
			Horizontal *= 0.6f;
			Vertical *= 0.6f;
		}


		// This is read from the config every frame, so a change to the invert option takes effect
		// at once.
		if (GP_Script.Config_CameraInvert)
		{
			inverseCameraRotation = -1.0f;
		}
		else
		{
			inverseCameraRotation = 1.0f;
		}
		

		// 方向キーからのアングル変更
		PadPosition = GamePad.GetComponent<modifyJoystick>().position;
		// After normalizing, any deflection of the stick gives full speed before the pose scaling
		// below.
		PadPosition.Normalize();

		if (poseState > 1)
		{
			PadPosition.x *= 0.2f;
			PadPosition.y *= 0.2f;
		}
		else if (poseState > 0)
		{
			PadPosition.x *= 0.6f;
			PadPosition.y *= 0.6f;
		}



		if (gameCameraOn)
		{
			// カメラもどき
			if (CameraSlideZone.GetComponent<CameraSlideAreaScript>().isMousePressing)
			{
				// The first frame of a press only records the touch; turning starts on the
				// following frame.
				if (! nowPressed)
				{
					// まだ押してる状態では無い（初回のみ）
					FirstTouchPosition = CameraSlideZone.GetComponent<CameraSlideAreaScript>().tchObject.position;
					nowPressed = true;
				}
				else if (nowPressed)
				{
					// 今押している状態
					FirstTouchPosition = CameraSlideZone.GetComponent<CameraSlideAreaScript>().tchObject.position;
					// Turning runs at a constant rate toward whichever side of the slide area's
					// center the touch lies on, not in proportion to the drag. A touch exactly at
					// the center x does not turn.
					if (FirstTouchPosition.x > CameraSlideZone.GetComponent<CameraSlideAreaScript>().CenterPosition.x)
					{
						transform.Rotate(0, -100 * rotationSpeed * Time.deltaTime * inverseCameraRotation, 0, Space.World);
					}
					else if (FirstTouchPosition.x < CameraSlideZone.GetComponent<CameraSlideAreaScript>().CenterPosition.x)
					{
						transform.Rotate(0, 100 * rotationSpeed * Time.deltaTime * inverseCameraRotation, 0, Space.World);
					}
				}
			}
			else
			{
				// 離している
				nowPressed = false;
			}




			
			
			if (GP_Script.PlayerHealth > 0f)
			{
				// moveDirection is a distance for this frame, already multiplied by deltaTime,
				// because CharacterController.Move takes a displacement rather than a velocity.
				moveDirection.x = (PadPosition.x * Mathf.Cos(NowRotation) + PadPosition.y * Mathf.Cos(RadianDispatch))
									* movementSpeed * Time.deltaTime * GP_Script.playerSpeedRate;
				moveDirection.y = 0f;
				moveDirection.z = (PadPosition.x * Mathf.Sin(NowRotation) + PadPosition.y * Mathf.Sin(RadianDispatch))
									* movementSpeed * Time.deltaTime * GP_Script.playerSpeedRate;
			}
			else
			{
				moveDirection = Vector3.zero;
			}


		}
		else
		{
			moveDirection = Vector3.zero;
		}

		
		// 重力処理
		if (controller.isGrounded)
		{
			// When grounded, the fall resets. Below y -5, the frame's vertical move becomes a 6.5
			// lift. Otherwise CharacterDownForce falls by 20 per second.
			CharacterDownForce = 0;
		}
		else if (transform.position.y < -5f)
		{
			moveDirection.y = 6.5f;
		}
		else if (CharacterDownForce > 0)
		{
			CharacterDownForce = -1;
		}
		else
		{
			CharacterDownForce -= 20.0f * Time.deltaTime;
			
			// y is zero or reset by this point, so it holds only this frame's fall. After 0.5 s at
			// 60 fps, the force is -10 and the drop is -10 × (1/60) × 0.8 ≈ -0.133.
			moveDirection.y += (CharacterDownForce * Time.deltaTime * 0.8f);
		}
		
		
		//移動の実行（ move(移動量) は Unity に モデルを移動するよう命令を出している状況（moveDirectionのだから必要になり次第随時呼ばれる））
		controller.Move(moveDirection);


		// ここからカメラエフェクトの演算(固定カメラでもやるよ)

		float CameraShakeX = Random.Range(GP_Script.CameraShakeValue, GP_Script.CameraShakeValue - GP_Script.CameraShakeStep) * oppositeValue;
		float CameraShakeY = Random.Range(GP_Script.CameraShakeValue, GP_Script.CameraShakeValue - GP_Script.CameraShakeStep) * oppositeValue;
		float CameraShakeZ = Random.Range(GP_Script.CameraShakeValue, GP_Script.CameraShakeValue - GP_Script.CameraShakeStep) * oppositeValue;

		if (poseState == 0)
		{
			// スピード補正アリでいく
			if (GP_Script.PlayerPlayTimer > 0f)
			{
				// The horizontal distance moved this frame, multiplied by PlayerRunStamina, comes
				// off the play timer while the timer is positive, and off health after that.
				GP_Script.PlayerPlayTimer -= (Mathf.Abs(moveDirection.x) + Mathf.Abs(moveDirection.z)) * GP_Script.PlayerRunStamina;
			}
			else
			{
				GP_Script.PlayerHealth -= (Mathf.Abs(moveDirection.x) + Mathf.Abs(moveDirection.z)) * GP_Script.PlayerRunStamina;
			}
		}

		// カメラを動かしていたら攻撃対象を外れる
		if ((Mathf.Abs(moveDirection.x) + Mathf.Abs(moveDirection.z)) > 0f)
		{
			// Any horizontal movement clears the current attack target.
			GP_Script.PlayerAttackTarget = null;
		}







		// カメラ位置をランダムにする(終了時は指定)
		if (GP_Script.CameraShakeValue > 0)
		{
			// Each axis offset is a random value between the shake value and one step below it,
			// with its sign flipped each shaking frame. For example, a value of 0.3 with a step of
			// 0.1 shakes for about three frames, with an offset that shrinks each time.
			CameraGameObject.transform.localPosition = (new Vector3(
				DefaultCameraPosition.x + CameraShakeX,
				DefaultCameraPosition.y + CameraShakeY,
				DefaultCameraPosition.z + CameraShakeZ)
				);

			oppositeValue *= -1.0f;
			GP_Script.CameraShakeValue -= GP_Script.CameraShakeStep;
		}
		else
		{
			CameraGameObject.transform.localPosition = DefaultCameraPosition;
		}

		// The rotation is reset every frame, so only the position shakes.
		CameraGameObject.transform.localEulerAngles = DefaultCameraRotation;


		// タッチでターゲットを選択（for敵）
		if ((Input.touchCount > 0) && (Input.touchCount > PreTouchCount))
		{
			// This runs only on frames where the touch count rose, so a held finger picks once.
			// Fingers are tested from the last index to the first. The first ray within 100 units
			// that hits another CharacterController becomes the target, and its EnemyScript health
			// is copied.
			int fingerCount = Input.touchCount - 1;

			for (; 0 <= fingerCount; fingerCount -= 1)
			{
				Ray ray = CameraGameObject.camera.ScreenPointToRay((Vector3)Input.GetTouch(fingerCount).position);
				RaycastHit hit = new RaycastHit();

				if (Physics.Raycast(ray, out hit, 100))
				{
					if ((hit.collider.gameObject.GetComponent<CharacterController>() != null) && (hit.collider.gameObject != gameObject))
					{
						// PlayerBase経由で攻撃目標のターゲットにする
						GP_Script.PlayerAttackTarget = hit.collider.gameObject;
						GP_Script.PlayerAttackOn = true;
						GP_Script.TargetEnemyHealth = hit.collider.gameObject.GetComponent<EnemyScript>().Health;
						break;
					}
				}

			}
		}
		PreTouchCount = Input.touchCount;
	}





	// 計画は変更してフォトグラフ処理無しで
	void highCameraMode(bool onOff)
	{
		inHouse = onOff;
		// Stores the flag and stamps CameraMoveTime half a second after the current fixed time;
		// lowCameraMode does the same.
		CameraMoveTime = Time.fixedTime + 0.5f;
	}



	void lowCameraMode(bool onOff)
	{
		inHouse = onOff;
		CameraMoveTime = Time.fixedTime + 0.5f;
	}





	// カメラのＦＯＶを一時的に変更させる。
	public void ShakeFOV(int num)
	{
		// Any other number starts nothing. Both routines are started by name.
		switch(num) {
		case 0:
			StartCoroutine("shakeFOVRoutine_Injured");
			break;
		case 1:
			StartCoroutine("shakeFOVRoutine_Shot");
			break;
		}
	}
	private IEnumerator shakeFOVRoutine_Injured()
	{
		// Applies one offset from FovDefault per frame over eight frames, ending at 0 so the view
		// returns to default.
		float[] ShakeAList = new float[]{ -8.0f, 5, -3, 2, -1.5f, 0, -0.2f, 0};

		for (int i = 0; i < ShakeAList.Length; i++)
		{
			this.CameraGameObject.camera.fieldOfView = FovDefault + ShakeAList[i];
			yield return null;
		}
	}

	private IEnumerator shakeFOVRoutine_Shot()
	{
		// Applies a shorter, smaller sequence of four frames, which also ends at the default field
		// of view.
		float[] ShakeAList = new float[]{-2.0f, 0.8f, -0.25f, 0f};

		for (int i = 0; i < ShakeAList.Length; i++)
		{
			this.CameraGameObject.camera.fieldOfView = FovDefault + ShakeAList[i];
			yield return null;
		}
	}
}
