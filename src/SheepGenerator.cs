/*
 * Builds each puzzle stage from StageData. It spawns a Sheep prefab per start value at spread-out
 * random points in a rectangular pen, scales each sheep by its value and shows the target and
 * current sum. LevelManager calls CheckTotalValue after each strike. An exact match makes the
 * sheep happy and, two seconds later, advances the stage or raises game clear, while a sum below
 * the target rings the bell. Striking the bell calls Restart, which rebuilds the same stage.
 */
using System.Collections;
using System.Collections.Generic;
using QuadaNex.Useful;
using TMPro;
using UnityEngine;
using JalveNix.Extension.AudioManager;

public class SheepGenerator : MonoBehaviour
{
    /// <summary>
    /// Holds the sheep of the current stage, cleared and refilled by InstantiateSheep so
    /// DelayOnCompletedStage can iterate over them.
    /// </summary>
    private List<Sheep> _sheeps = new List<Sheep>();
    
    [SerializeField] private float _minRandomDistance = 1f;

    [SerializeField] private LevelManager _levelManager;
    [SerializeField] private Sheep _sheep;
    [SerializeField] private StageData[] _stageData;

    /// <summary>
    /// stageIndex indexes _stageData and starts at 0, so the first stage is spawned in Start.
    /// </summary>
    int stageIndex;
    int targetValue;
    int sheepCount;
    /// <summary>
    /// Sized in Start to the largest stage so every stage fits; only the first sheepCount slots
    /// hold live sheep.
    /// </summary>
    Sheep[] sheeps;
    private int[] shuffleArray;

    [SerializeField] private Vector2 mapSize;
    [SerializeField] private float mapDetail;

    private int divideX;
    private int divideY;

    [SerializeField] private Board _board;

    [SerializeField] private RestartBell _restartBell;

    [SerializeField] private ApplicationChannel _applicationChannel;
    
    [SerializeField] private Transform _gameplayContainer;
    [SerializeField] private TextMeshPro _sheepTotalValueLabel;

    /// <summary>
    /// Values in this range map to 0..1 before the scale curve is read.
    /// </summary>
    private const int MIN_SHEEP_VALUE = 2;
    private const int MAX_SHEEP_VALUE = 100;

    [SerializeField] private AnimationCurve _scaleCurve;
    [SerializeField] private float _minSheepScale = 1f;
    [SerializeField] private float _maxSheepScale = 2f;

    /// <summary>
    /// Recomputed on every read by summing the first sheepCount values. Each value is cast to int
    /// before adding, so any fraction is dropped per sheep rather than from the total.
    /// </summary>
    int sheepTotalvalue
    {
        get
        {
            int sum = 0;
            for (int i = 0; i < sheepCount; i++)
            {
                sum += (int)sheeps[i].value;
            }

            return sum;
        }
    }

    private void Start()
    {
        // Gives cell counts per axis: a 10 by 6 pen with mapDetail 0.5 gives 20 by 12 cells and
        // 240 indices.
        divideX = Mathf.RoundToInt(mapSize.x / mapDetail);
        divideY = Mathf.RoundToInt(mapSize.y / mapDetail);

        shuffleArray = new int[divideX * divideY];

        for (int i = 0; i < shuffleArray.Length; i++)
        {
            shuffleArray[i] = i;
        }

        int maxSheepCount = 0;
        for (int i = 0; i < _stageData.Length; i++)
        {
            if (maxSheepCount < _stageData[i].sheepStartValue.Length)
            {
                maxSheepCount = _stageData[i].sheepStartValue.Length;
            }
        }

        sheeps = new Sheep[maxSheepCount];
        InstantiateSheep();
    }

    private void Shuffle()
    {
        // Each index swaps with a random one anywhere in the array; Random.Range with ints
        // excludes the upper bound, so targets run from 0 to Length - 1.
        for (int i = 0; i < shuffleArray.Length; i++)
        {
            int saveTemp = shuffleArray[i];
            int randomTarget = Random.Range(0, shuffleArray.Length);

            shuffleArray[i] = shuffleArray[randomTarget];
            shuffleArray[randomTarget] = saveTemp;
        }
    }

    [ContextMenu("Generate")]
    public void SheepGenerate()
    {
        // On the last stage this signals game clear instead of advancing, and stageIndex stays
        // where it is.
        if (stageIndex == _stageData.Length - 1)
        {
            _applicationChannel.onClearedGame.Invoke();
            return;
        }

        // Incremented before the rebuild so InstantiateSheep reads the new stage.
        stageIndex++;

        Shuffle();

        // Destroys using the old sheepCount, so this must run before InstantiateSheep overwrites
        // it.
        for (int i = 0; i < sheepCount; i++)
        {
            Destroy( sheeps[i].gameObject );
        }

        for (int i = 0; i < sheeps.Length; i++)
        {
            sheeps[i] = null;
        }
        
        InstantiateSheep();
    }

    private void InstantiateSheep()
    {
        _sheeps.Clear();
        sheepCount = _stageData[stageIndex].sheepStartValue.Length;
        List<Vector3> positions = GetRandomPositionsInPen(sheepCount);

        float scale = 0;
        for (int i = 0; i < sheepCount; i++)
        {
            Sheep newSheep = Instantiate(_sheep, positions[i], Quaternion.Euler(0, Random.Range(-180, 180f), 0), _gameplayContainer);

            newSheep.value = _stageData[stageIndex].sheepStartValue[i];
            scale = GetScaleFromValue(newSheep.value);
            newSheep.transform.localScale = new Vector3(scale, scale, scale);
            sheeps[i] = newSheep;
            _sheeps.Add(newSheep);
        }

        targetValue = _stageData[stageIndex].targetValue;

        _board.ChangeText(targetValue.ToString());
        RefreshSheepTotalValueLabel();
    }

    public void CheckTotalValue()
    {
        RefreshSheepTotalValueLabel();
        // There are three outcomes; with target 10, a total of 10 completes the stage, 8 rings the
        // bell and 12 changes only the label.
        if (sheepTotalvalue == targetValue)
        {
            StartCoroutine("DelayOnCompletedStage");
        }
        else if (sheepTotalvalue < targetValue)
        {
            _restartBell.ChangeState(RestartBellState.Ringing);
        }
    }

    public void RefreshSheepTotalValueLabel()
    {
        _sheepTotalValueLabel.text = sheepTotalvalue.ToString();
    }

    /// <summary>
    /// Plays each sheep's happy reaction and waits two seconds, then SheepGenerate moves on or
    /// signals clear.
    /// </summary>
    public IEnumerator DelayOnCompletedStage()
    {
        foreach (var sheep in _sheeps)
        {
            sheep.MakeHappy();
        }

        yield return new WaitForSeconds(2f);
        SheepGenerate();
    }

    [ContextMenu("Reset")]
    public void Restart()
    {
        Shuffle();

        for (int i = 0; i < sheepCount; i++)
        {
            Destroy(sheeps[i].gameObject);
        }

        for (int i = 0; i < sheeps.Length; i++)
        {
            sheeps[i] = null;
        }
        
        InstantiateSheep();
        // When called from RestartBell.Strike, the bell holds its Strike state until this
        // coroutine sets Idle 0.5 s later.
        StartCoroutine(nameof(SetRestartBellIdle));
    }

    private IEnumerator SetRestartBellIdle()
    {
        yield return new WaitForSeconds(.5f);
        _restartBell.ChangeState(RestartBellState.Idle);
    }

    public float GetScaleFromValue(float value)
    {
        Debug.Log($"value{value}");
        // Maps the value from 2..100 to 0..1 before reading the curve, and the curve output is
        // used directly as the uniform scale.
        float remapedValue = UtilsClass.Remap(value, MIN_SHEEP_VALUE , MAX_SHEEP_VALUE, 0 , 1);
        Debug.Log($"remapedValue{remapedValue}");
        Debug.Log($"Curve{_scaleCurve.Evaluate(remapedValue)}");

        return _scaleCurve.Evaluate(remapedValue);
    }

    public Vector3 GetRandomPositionInPen()
    {
        // Picks uniformly over a rectangle centred on the origin at height 0, mapSize.x wide on X
        // and mapSize.y deep on Z; a 10 by 6 pen gives x in -5..5 and z in -3..3.
        return new Vector3(Random.Range(-mapSize.x / 2f, mapSize.x / 2f), 0, Random.Range(-mapSize.y / 2f, mapSize.y / 2f));
    }

    public List<Vector3> GetRandomPositionsInPen(int amount)
    {
        List<Vector3> positions = new();
        for(int i = 0; i < amount; i++)
        {
            if(i == 0)
            {
                positions.Add(GetRandomPositionInPen());
            }
            else
            {
                // Draws fresh points until one lies at least _minRandomDistance from every
                // accepted point.
                while(true)
                {
                    Vector3 randomPosition = GetRandomPositionInPen();
                    bool isTooClose = false;
                    foreach(Vector3 position in positions)
                    {
                        if(Vector3.Distance(randomPosition, position) < _minRandomDistance)
                        {
                            isTooClose = true;
                            break;
                        }
                    }

                    if(isTooClose)
                    {
                        continue;
                    }

                    positions.Add(randomPosition);
                    break;
                }
            }
        }

        return positions;
    }

    [ContextMenu("TEST RANDOM POSITIONS")]
    public void TestRandomPosition()
    {
        List<Vector3> positions = GetRandomPositionsInPen(6);

        for(int i = 0; i < positions.Count; i++)
        {
            GameObject go = new();
            go.transform.SetParent(_gameplayContainer);
            go.transform.position = positions[i];
        }
    }

    private void OnDrawGizmos()
    {
        Gizmos.DrawWireCube(Vector3.zero, new Vector3(mapSize.x, 1, mapSize.y));
    }
}
