/*
 * Tracks the element types the player adds most recently and detects combos against a fixed skill
 * list. Types go into a queue capped at seven entries by dropping the oldest. After each add,
 * every Skill compares its pattern with the newest entries. AddType fires the effect of each
 * matching skill, while AddTypeEx only reports whether any skill matches and ignores adds less
 * than 100 ms apart. Start registers the singleton, and InitSkill must run before any add because
 * the queue is created there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class SkillManager : MonoBehaviour {
	private const int QUEUE_SIZE = 7;
	private const int MIN_ADD_INTERVAL_MS = 100;
    public GameObject skillEffectFirePrefab;
    public GameObject skillEffectWaterPrefab;
    public GameObject skillEffectWoodPrefab;
    public GameObject skillEffectStonePrefab;
    public GameObject skillEffectMetalPrefab;
    public GameObject skillEffectBlackPrefab;
    public GameObject skillEffectWhitePrefab;
	private Queue _queue;
	private ArrayList _skills;
	private int[] _tempArray;	
	private DateTime _lastAddTime;
	
	class Skill {
		private int _skillID;
		private int _typeCount;
		private int[] _skillTypes;
		private int[] _tempArray;
		
		public Skill(int skillID, int count, params int[] arr) {
			_skillID = skillID;
			_typeCount = count; 
			
			_skillTypes = new int[SkillManager.QUEUE_SIZE];
			_tempArray = new int[SkillManager.QUEUE_SIZE];
			for (int ii=0; ii<count; ii++) {
				_skillTypes[ii] = arr[ii];
			}
		}
		
		/// <summary>
		/// Copies the queue oldest-first into _tempArray, then walks it newest-first against
		/// _skillTypes. Example: queue [3,1,1] with pattern (1,1) matches on the last two entries,
		/// while [1,3] fails on the first comparison.
		/// </summary>
		public bool IsFit(Queue queue) {			
			if (queue.Count < _typeCount) {
				return false;
			}
			
			int cnt = 0;
			int index = 0;
			foreach (int type in queue) {
				_tempArray[index++] = type;
			}
			
			for (int ii=queue.Count-1; ii>=0; ii--) {
				if ( _tempArray[ii] != _skillTypes[cnt]) {
					return false;
				}
				cnt++;
				if (cnt == _typeCount) {
					return true;
				}
			}
			return false;
		}
		
		public int GetSkillID() {
			return _skillID;
		}
	}
	// Use this for initialization
	void Start () {
		_instance = this;
		_tempArray = new int[QUEUE_SIZE];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public static SkillManager GetInstance() {
		return _instance;
	}
	
	private static SkillManager _instance;
	
	public void InitSkill() {
		if (_queue!=null) {
			return;
		}
		
		_queue = new Queue();
		_skills = new ArrayList();
		
		// Arguments are skill ID, pattern length, then the pattern. Each built-in skill is two of
		// the same type, and its ID equals that type; InvokeSkill uses the ID as a prefab index.
		_skills.Add(new Skill(1, 2, 1, 1));
		_skills.Add(new Skill(2, 2, 2, 2));
		_skills.Add(new Skill(3, 2, 3, 3));
		_skills.Add(new Skill(4, 2, 4, 4));
		_skills.Add(new Skill(5, 2, 5, 5));
		_skills.Add(new Skill(6, 2, 6, 6));
		_skills.Add(new Skill(7, 2, 7, 7));
	}
	
	public bool AddTypeEx(int type) {
		DateTime current = DateTime.Now;
		// _lastAddTime starts at DateTime.MinValue, so the first call always passes. A rejected
		// call leaves both the queue and the timestamp unchanged.
		if (current.Subtract(_lastAddTime).TotalMilliseconds < MIN_ADD_INTERVAL_MS) {
			return false;
		}
		
		_lastAddTime = current;
		if(_queue.Count >= QUEUE_SIZE) {
			_queue.Dequeue();
		}
		
		_queue.Enqueue(type);
		
		DisplayQueue();
		return CheckSkillsEx();
		
	}
	
	
	public void AddType(int type) {
		if(_queue.Count >= QUEUE_SIZE) {
			_queue.Dequeue();
		}
		
		_queue.Enqueue(type);
		
		DisplayQueue();
		CheckSkills();
		
	}
	
	public void DisplayQueue() {
	}
	
	public bool CheckSkillsEx() {
		foreach (Skill skill in _skills) {
			if (skill.IsFit(_queue)) {
				return true;
			}
		}
		return false;
	}
	
	public void CheckSkills() {
		foreach (Skill skill in _skills) {
			if (skill.IsFit(_queue)) {
				InvokeSkill(skill.GetSkillID());
			}
		}
	}
	
	/// <summary>
	/// Counts how many of the newest entries share the newest type. Example: [2,1,1,1] gives 3. An
	/// empty queue still returns 1.
	/// </summary>
	public int GetRepeatCount() {
		int count = 1;
		if (_queue.Count <= 0)
			return count;
		
		int type;
		int cnt = 0;
		foreach (int types in _queue) {
			_tempArray[cnt++] = types;
		}
		type = _tempArray[_queue.Count-1];
		cnt = _queue.Count - 2;
		while (cnt >= 0) {
			if (_tempArray[cnt] != type) {
				break;
			}
			count++;
			cnt--;
		}
		return count;
	}
	
	public void InvokeSkill(int skillID) {
		GameObject[] prefabs = {skillEffectFirePrefab, skillEffectWaterPrefab, skillEffectWoodPrefab, skillEffectStonePrefab,
			skillEffectMetalPrefab, skillEffectBlackPrefab, skillEffectWhitePrefab};
		// skillID 1 to 7 selects fire, water, wood, stone, metal, black and white, in that order.
		GameObject effect = (GameObject)Instantiate(prefabs[skillID-1]);
		effect.transform.parent = this.transform;
	}
}
