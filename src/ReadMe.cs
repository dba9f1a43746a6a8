using UnityEngine;

/// <summary>
/// 새로 코드를 짜세요 게임 만듭니다.
/// 숫자를 게임상의 오브젝트와 일치시키는 콘셉트문제 입니다.
/// </summary>
public class ReadMe : MonoBehaviour
{
}
