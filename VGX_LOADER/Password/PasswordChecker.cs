/*
 * Keeps a list of passwords and checks targets against it. AddPassword refuses strings that
 * PasswordString.IsEnable rejects as well as exact duplicates. Attests rejects disabled targets
 * and succeeds if IsMatch holds for any stored password.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VGX_LOADER.Password
{
	/** パスワードチェッカ */
	public class PasswordChecker
	{
		/** パスワード追加結果 */ 
		public enum AddPasswordResult
		{
			Succeeded,
			Disable,
			Exists,
		}
		/** チェック結果 */ 
		public enum AttestsResult
		{
			/** 許可 */ Succeeded,
			/** 不許可 */ Disable,
			/** 不一致 */ NoMatch,		
		}

		/** パスワードリスト */ 
		private List<string> m_oPasswordList = new List<string>();

		/** クリア */ 
		public void ClearPassword()
		{
			m_oPasswordList.Clear();
		}
		/** パスワード追加 */ 
		public AddPasswordResult AddPassword(string strPassword)
		{
			// 使用不可への追加は出来ない、追加した場合は誰も使用できなくなる
			if ( ! PasswordString.IsEnable(strPassword, true))
			{
				return AddPasswordResult.Disable;
			}
			// 重複登録はなし
			if (m_oPasswordList.Contains(strPassword))
			{
				return AddPasswordResult.Exists;
			}
			m_oPasswordList.Add(strPassword);
			return AddPasswordResult.Succeeded;
		}
		/** 認証 */ 
		public AttestsResult Attests(string strTarget)
		{
			// 使用不可パスワードは認証も使用不可
			if ( ! PasswordString.IsEnable(strTarget, false))
			{
				return AttestsResult.Disable;
			}
			// どれかと一致すれば認証通過
			foreach (string strPassword in m_oPasswordList)
			{
				// Duplicates are found by exact string equality, but matching uses IsMatch; with
				// an empty list, every enabled target ends as NoMatch.
				if (PasswordString.IsMatch(strPassword, strTarget))
				{
					return AttestsResult.Succeeded;;
				}
			}
			// 全て不一致
			return AttestsResult.NoMatch;
		}
	}
}
