/*
 *  AutoTuningMotorManager.cs
 *
 */
using System;
using System.Collections.Generic;

	/// <summary>
    /// AutoTuningMotorManager のクラスです
    /// </summary>
    public class AutoTuningMotorManager : IDisposable
    {
        #region メンバ変数
        /// <summary>
        /// 自動調整ファイルの機器変数および表示文字を格納するクラスのインスタンスへの参照を保持するメンバ変数です
        /// </summary>
        private List<AutoTuningSettingItem> mTuningItem;
        /// <summary>
        /// 機能コードを読込んだ結果(機能コードとデータ)を格納するクラスのインスタンスへの参照を保持するメンバ変数です
        /// </summary>
        private List<AutoTuningSettingItem> mTuningResult;
        #endregion // end of メンバ変数

        #region Property
        /// <summary>
        /// 自動調整ファイルの機器変数および表示文字を格納するクラスのインスタンスへの参照を保持するプロパティです
        /// </summary>
        public List<AutoTuningSettingItem> TuningItem
        {
            // The setter stores the caller's list reference as it is, so later changes made
            // through either reference show up in both.
            set { this.mTuningItem = value; }
            get { return this.mTuningItem; }
        }
        /// <summary>
        /// 機能コードを読込んだ結果(機能コードとデータ)を格納するクラスのインスタンスへの参照を保持するプロパティです
        /// </summary>
        public List<AutoTuningSettingItem> TuningResult
        {
            set { this.mTuningResult = value; }
            get { return this.mTuningResult; }
        }
        #endregion // end of Property

        #region コンストラクタ，デストラクタ
        /// <summary>
        /// The constructor creates both lists empty, so TuningItem and TuningResult are not null
        /// right after construction.
        /// </summary>
        public AutoTuningMotorManager()
        {
            this.TuningItem = new List<AutoTuningSettingItem>();
            this.TuningResult = new List<AutoTuningSettingItem>();
        }
        /// <summary>
        /// メンバ変数の解放を行います。
        /// </summary>
        private void ReleaseMembers()
        {
            // Clear empties each list but keeps the list object, so any caller still holding the
            // list from the getter sees it emptied too.
            this.TuningItem.Clear();

            this.TuningResult.Clear();
        }

        /// <summary>
        /// Only a call with true clears the lists; a call with false returns without touching the
        /// managed members.
        /// </summary>
        protected virtual void Dispose(bool mIsDisposing)
        {
            if (!mIsDisposing)
            {
                return;
            }
            ReleaseMembers();
        }
        /// <summary>
        /// Calling Dispose more than once is harmless here, because clearing an already empty list
        /// does nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime not to run a finalizer for this instance, since the cleanup has
            // already been done.
            GC.SuppressFinalize(this);
        }
        #endregion // end of コンストラクタ，デストラクタ

    } // end of class AutoTuningMotorManager
