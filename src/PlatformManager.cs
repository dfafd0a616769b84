/*
 * Abstract contract for platform back ends: initialize, log in, report login state.
 */
using UnityEngine;

public abstract class PlatformManager 
{
	// 초기화
    protected abstract void	Init();

	// 로그인
    protected abstract void Login();

	protected abstract bool	IsLogined 
	{
		get;
	}
}
