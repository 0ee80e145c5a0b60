/*
 * A serializable contract for the system disclaimer, built from a user ID, contract code and
 * last-accepted version that all pass to the base class; its acceptance check reads application
 * settings instead of its caller.
 */
using System;

namespace SeldeVan.Waf.LegalInformation.Domains.User
{
    /// <summary>
    /// システムの契約情報を保持します。
    /// </summary>
    [Serializable]
    public class SystemContract : UserContract
    {
        /// <summary>
        /// 契約する情報を指定して、<see cref="SystemContract"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="userId">ユーザーID</param>
        /// <param name="contractCode">一次代理店コード</param>
        /// <param name="eulaVersion">直近承認済みの、システム免責事項のバージョン</param>
        public SystemContract(string userId, string contractCode, string eulaVersion)
            : base(userId, contractCode, eulaVersion) { }

        /// <summary>
        /// システムに対し同意が必要かどうかを評価し、その状態を返します。
        /// </summary>
        /// <param name="version">最新の、システム免責事項のバージョン。システムの設定から作成者が取得し、呼出し元に依存しないこと。</param>
        /// <returns>状態</returns>
        public override bool IsAcceptanceRequired(string version)
        {
            // The version argument is never read, so callers cannot change the result; IsHigher
            // receives the configured EulaVersion first and this contract's accepted Version
            // second.
            return this.IsHigher(Properties.Settings.Default.EulaVersion, this.Version);
        }
    }
}
