/*
 * Unity component, exposed to Lua, that ties a character GameObject to its animation and movement
 * helpers and sets up its collision capsule, attachment bones and material parameters. Awake runs
 * its setup once: it caches the GameObject and transform, gives the Animation component to
 * animationMotion before building it, and links animationMotion into moveMotion. Update then
 * advances animation before movement every frame. The uid and type set through avatarUid and
 * avatarType are copied into the motion helpers, while setting the raw uid field skips that step.
 * Raycast hits from the Wall, Avatar and AvatarHide listeners are filtered down to this avatar and
 * reported as a click.
 */
using UnityEngine;

[SLua.CustomLuaClass]
public class CAvatar : MonoBehaviour {
	public CAvatarElementUpdate avatarElementUpdate;
    [HideInInspector]
	public Animation animation;

	private Collider m_capsuleController=null;
    public AvatarCapsule avatarCapsule = new AvatarCapsule();
	public GameObject avatar = null;

    public Transform m_transform;

    private Transform m_hookTransform;
    private Transform m_headTransform;

    private Transform m_leftTransform;
    private Transform m_rightTransform;

	private Transform m_leftWeaponTransform;
    private Transform m_rightWeaponTransform;
	
    public uint uid = 0;
	
	private int uType;
	
	public bool mIsVisible = true;

	public string mLayer = "Avatar";
    /// <summary>
    /// Resolved from mLayer on every read, and Unity returns -1 for an unknown name. SetLayer does
    /// not update mLayer, so this value can differ from the object's actual layer.
    /// </summary>
    public int mLayerInt
    {
        get
        {
            return LayerMask.NameToLayer(mLayer);
        }
    }

	public CMoveMotion moveMotion = new CMoveMotion();

	public CAnimationMotion animationMotion = new CAnimationMotion();
	/// <summary>
	/// Setting this copies the id into both motion helpers and lets animationMotion react through
	/// setUid. Assigning the uid field directly does none of this.
	/// </summary>
	public uint avatarUid {
		get{ return uid;}
		set{
			uid = value;
			moveMotion.uid = uid;
			animationMotion.uid = uid;
			animationMotion.setUid();
		}
	}
	
	/// <summary>
	/// Only moveMotion receives the type; animationMotion is not given it.
	/// </summary>
	public int avatarType
	{
		get{ return uType;}
		set{
			uType = value;
			moveMotion.uType = uType;
		}
	}
	
	/// <summary>
	/// Guards Awake so that its setup and listener registration happen only once.
	/// </summary>
	private bool isAwake = false;

	void Awake()
	{
		if (isAwake == false) 
		{
			isAwake = true;
			avatar = gameObject;
			m_transform = transform;
			// Must come before bulid so the built motion already holds the Animation component. It
			// reads avatar, which is assigned just above.
			InitAnimationMotion();
			animationMotion.bulid();

			moveMotion.avatar = avatar;

			animationMotion.onAwake();
			moveMotion.onAwake();
			moveMotion.animationMotion= animationMotion;

			// The same handler listens on three layer names and filters the hits itself in
			// OnMouseDownHit.
			CRayCastManager.AddListener ("Wall",new EVENT_ELEMENT_HIT(OnMouseDownHit));
			CRayCastManager.AddListener ("Avatar",new EVENT_ELEMENT_HIT(OnMouseDownHit));
			CRayCastManager.AddListener ("AvatarHide",new EVENT_ELEMENT_HIT(OnMouseDownHit));
		}
	}

    private void OnDestroy()
    {
		// Unregisters the three listeners added in Awake, using new delegates for the same method
		// on this instance.
		CRayCastManager.RemoveListener ("Wall",new EVENT_ELEMENT_HIT(OnMouseDownHit));
		CRayCastManager.RemoveListener ("Avatar",new EVENT_ELEMENT_HIT(OnMouseDownHit));
		CRayCastManager.RemoveListener ("AvatarHide",new EVENT_ELEMENT_HIT(OnMouseDownHit));
    }

	void Update () {
        animationMotion.onUpdate();
		moveMotion.onUpdate ();
	}

	public void InitAnimationMotion()
	{
		animation = avatar.GetComponent<Animation> ();
		// Without an Animation component, animationMotion keeps its earlier animation, which may be
		// none.
		if(animation == null)
		{
			return;
		}
		animationMotion.animation = animation;
	}
	
	/// <summary>
	/// Reuses an existing CAvatarElementUpdate or adds one, then passes it uid. The component
	/// receives whatever uid holds at the time of this call.
	/// </summary>
	public void InitElementUpdate()
	{
		avatarElementUpdate = avatar.GetComponent<CAvatarElementUpdate>();
		if(avatarElementUpdate==null)
			avatarElementUpdate = avatar.AddComponent<CAvatarElementUpdate>();
		avatarElementUpdate.uid = uid;
		avatarElementUpdate.SetAvatar(avatar);
	}
	
	/// <summary>
	/// Builds the collision shape once, and later calls return at once. A CharacterController is
	/// reused if present, sized from avatarCapsule and handed to moveMotion. A CapsuleCollider is
	/// always newly added and is not given to moveMotion. Any other capsuleType creates nothing and
	/// leaves the field null, so a later call can still build a shape.
	/// </summary>
	public void InitCapsuleController()
	{
        if (m_capsuleController!=null)
        {
            return;
        }
		if (avatarCapsule.capsuleType == AvatarCapsule.CapsuleType.ControllerCapsule) 
		{
			CharacterController capsuleController = avatar.GetComponent<CharacterController> ();
			if (capsuleController == null) 
			{
				capsuleController = avatar.AddComponent<CharacterController> ();
			}
			if (capsuleController != null) {
				capsuleController.height = avatarCapsule.height;
				capsuleController.center = avatarCapsule.center;
				capsuleController.radius = avatarCapsule.radius;
				moveMotion.characterController = capsuleController;
                m_capsuleController = capsuleController;
			}
		} 
		else if (avatarCapsule.capsuleType == AvatarCapsule.CapsuleType.ColliderCapsule) 
		{
			CapsuleCollider capsuleController = avatar.AddComponent<CapsuleCollider> ();
			capsuleController.height = avatarCapsule.height;
			capsuleController.center = avatarCapsule.center;
			capsuleController.radius = avatarCapsule.radius;
			m_capsuleController = capsuleController;
		}
	}

    public void SetCapsuleController(int cType)
    {
        // The type is stored every time, but the capsule is only built when none exists yet.
        // Changing the type afterwards does not replace the existing shape.
        avatarCapsule.capsuleType = (AvatarCapsule.CapsuleType)cType;
        if (m_capsuleController == null)
        {
            InitCapsuleController();
        }
    }

    /// <summary>
    /// Re-applies the avatarCapsule sizes only to a CharacterController; a CapsuleCollider made by
    /// InitCapsuleController is left unchanged.
    /// </summary>
    public void UpdataCapsuleController()
    {
        CharacterController capsuleController = avatar.GetComponent<CharacterController>();
        if (capsuleController != null)
        {
            capsuleController.height = avatarCapsule.height;
            capsuleController.center = avatarCapsule.center;
            capsuleController.radius = avatarCapsule.radius;
        }
    }

    /// <summary>
    /// 设置Layer.
    /// </summary>
    public void SetLayer(string pLayer)
    {
        // Changes only this GameObject's layer, not its children's, and leaves mLayer as it was.
        gameObject.layer = LayerMask.NameToLayer(pLayer);
    }

    /// <summary>
    /// Scans every descendant, inactive ones included, plus the root itself; when several children
    /// match, the last one visited wins. The right weapon bone depends on the root's name: a name
    /// ending in 1 takes Bone001, one ending in 2 takes Bone025, and any other name finds none
    /// here.
    /// </summary>
    public void initPoint()
    {
        Transform[] children = m_transform.GetComponentsInChildren<Transform>(true);
        foreach (Transform child in children)
        {
            if (child.name == "Bip001 Head") m_headTransform = child;
            if (child.name == "Bip001 Spine1") m_hookTransform = child;
            if (child.name == "Bip001 L Hand") m_leftTransform = child;
            if (child.name == "Bip001 R Hand") m_rightTransform = child;
            if (child.name == "Bone002" || child.name == "Bone005") m_leftWeaponTransform = child;
            if (child.name == "Bone001" && m_transform.name.EndsWith("1")) m_rightWeaponTransform = child;
            if (child.name == "Bone025" && m_transform.name.EndsWith("2")) m_rightWeaponTransform = child;
        }
    }

    public Transform headTransform
    {
        get
        {
            // Searches by bone name only while the field is null and falls back to the root
            // transform. Because the fallback is cached too, a bone added later is never picked
            // up; the other bone getters behave the same way.
            if (m_headTransform == null)
            {
                m_headTransform = Util.GetTarnsformByName(this.m_transform, "Bip001 Head");
            }
            if (m_headTransform == null)
            {
                m_headTransform = this.m_transform;
            }
            return m_headTransform;
        }
    }

    public Transform hookTransform
    {
        get
        {
            if (m_hookTransform == null)
            {
                m_hookTransform = Util.GetTarnsformByName(this.m_transform, "Bip001 Spine1");
            }
            if (m_hookTransform == null)
            {
                m_hookTransform = this.m_transform;
            }
            return m_hookTransform;
        }
    }

    public Transform leftTransform
    {
        get
        {
            if (m_leftTransform == null)
            {
                m_leftTransform = Util.GetTarnsformByName(this.m_transform, "Bip001 L Hand");
            }
            if (m_leftTransform == null)
            {
                m_leftTransform = this.m_transform;
            }
            return m_leftTransform;
        }
    }

    /// <summary>占位符右手</summary>
    public Transform rightTransform
    {
        get
        {
            if (m_rightTransform == null)
            {
                m_rightTransform = Util.GetTarnsformByName(this.m_transform, "Bip001 R Hand");
            }
            if (m_rightTransform == null)
            {
                m_rightTransform = this.m_transform;
            }
            return m_rightTransform;
        }
    }

    /// <summary> 左手武器 </summary>
    public Transform leftWeaponTransform
    {
        get
        {
            // Prefers Bone005 over Bone002, whereas initPoint keeps whichever of the two it visits
            // last.
            if (m_leftWeaponTransform == null)
            {
                m_leftWeaponTransform =Util.GetTarnsformByName(this.m_transform, "Bone005");
            }
            if (m_leftWeaponTransform == null)
            {
                m_leftWeaponTransform = Util.GetTarnsformByName(this.m_transform, "Bone002");
            }
            if (m_leftWeaponTransform == null)
            {
                m_leftWeaponTransform = this.m_transform;
            }
            return m_leftWeaponTransform;
        }
    }

    /// <summary> 右手武器 </summary>
    public Transform rightWeaponTransform
    {
        get
        {
            // No name search happens here. The bone comes only from initPoint or the setter;
            // otherwise the root is returned and cached.
            if (m_rightWeaponTransform == null)
            {
                m_rightWeaponTransform = this.m_transform;
            }
            return m_rightWeaponTransform;
        }

        set
        {
            this.m_rightWeaponTransform = value;
        }
    }

    public void ClearWeaponTransform()
    {
        // The getter falls back to the root, so the comparison with m_transform is what skips
        // avatars with no weapon bone.
        if (rightWeaponTransform != null && rightWeaponTransform != this.m_transform)
        {
            // Includes inactive effects, and only those flagged remove_parent are recycled.
            FXController[] itemFxs = rightWeaponTransform.GetComponentsInChildren<FXController>(true);
            for (int i = 0, len = itemFxs.Length; i < len; ++i)
            {
                if (itemFxs[i].remove_parent)
                {
                    itemFxs[i].Recycle(true);
                }
            }
        }
    }

    public void SetDie(bool pIsDie, uint pAttacker = 0, bool pIsAddRigidbody = true)
    {
        animationMotion.isDie = pIsDie;
    }

    public void ChangeColor(Color pColor, string pName)
    {
        if (avatar == null)
        {
            return;
        }
        // Only active renderers are found. Materials are matched by shader name on sharedMaterials
        // but written through materials, which gives each renderer its own material copies, so
        // other objects sharing the asset keep their color.
        SkinnedMeshRenderer[] avatarSkinnedMesh = avatar.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < avatarSkinnedMesh.Length; i++)
        {
            for (int j = 0; j < avatarSkinnedMesh[i].sharedMaterials.Length; j++)
            {
                if (avatarSkinnedMesh[i].sharedMaterials[j] != null && avatarSkinnedMesh[i].sharedMaterials[j].shader.name == pName)
                {
                    avatarSkinnedMesh[i].materials[j].SetColor("_Color", pColor);
                }
            }
        }
    }

    public void ChangeBrightness(float pBright,string pName)
    {
        // Uses the same matching as ChangeColor to set the shader float _FinalPower, and relies on
        // avatar having been set, as Awake does.
        SkinnedMeshRenderer[] avatarSkinnedMesh = avatar.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < avatarSkinnedMesh.Length; i++)
        {
            for (int j = 0; j < avatarSkinnedMesh[i].sharedMaterials.Length; j++)
            {
                if (avatarSkinnedMesh[i].sharedMaterials[j] != null && avatarSkinnedMesh[i].sharedMaterials[j].shader.name == pName)
                {
                    avatarSkinnedMesh[i].materials[j].SetFloat("_FinalPower", pBright);
                }
            }
        }
    }

	/// <summary>
	/// Returns _FinalPower from the first material whose shader name matches, searching renderers
	/// in order. If no material uses that shader name, the result is 1.0.
	/// </summary>
	public float GetBrightness(string pName)
    {
        SkinnedMeshRenderer[] avatarSkinnedMesh = avatar.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < avatarSkinnedMesh.Length; i++)
        {
            for (int j = 0; j < avatarSkinnedMesh[i].sharedMaterials.Length; j++)
            {
                if (avatarSkinnedMesh[i].sharedMaterials[j] != null && avatarSkinnedMesh[i].sharedMaterials[j].shader.name == pName)
                {
                    return avatarSkinnedMesh[i].materials[j].GetFloat("_FinalPower");
                }
            }
        }
		return 1.0f;
    }

	/// <summary>
	/// Reads only the first active SkinnedMeshRenderer, since the loop returns on its first pass.
	/// The result is 0 when the avatar has no such renderer.
	/// </summary>
	public float GetBoundHeight()
	{
		SkinnedMeshRenderer[] avatarSkinnedMesh = avatar.GetComponentsInChildren<SkinnedMeshRenderer>();
		for (int i = 0; i < avatarSkinnedMesh.Length; i++)
		{
			return avatarSkinnedMesh[i].localBounds.size.y;
		}

		return 0.0f;
	}

    void OnMouseDownHit(int index,RaycastHit hit)
    {
        // Only a hit whose transform is this root counts, so a hit reported on a child's transform
        // is ignored. Avatars whose uid is still 0 never report clicks.
        if( avatarUid != 0 && hit.transform == this.transform)
		    COnClick.getInstance().SetClickAvatar(avatarUid);
    }
}
