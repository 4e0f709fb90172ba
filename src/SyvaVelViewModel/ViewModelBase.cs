using System.ComponentModel;

using SolriRix;

namespace SyvaVel.ViewModel
{
    /// <summary>
    /// すべてのビューモデルの基底となる、INotifyPropertyChanged を実装し下記
    /// 処理を行う。
    /// ・プロパティ変更通知処理
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewModelBase()
        {
        }

        /// <summary>プロパティ変更通知イベント</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        /// <param name="propertyName">変更のあったプロパティ名</param>
        public void OnPropertyChanged( [System.Runtime.CompilerServices.CallerMemberName]
            string propertyName = "")
        {
            //ログ出力
            Log.TRACE(GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name,
                "START");

            // プロパティ変更
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(
                propertyName));

            //ログ出力
            Log.TRACE(GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name,
                "END");
        }

        /// <summary>
        /// プロパティ更新
        /// </summary>
        public void PropertyUpdate()
        {
            //ログ出力
            Log.TRACE(GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name,
                "START");

            // 当クラスが持っているすべてのプロパティにアクセスをおこなう。
            foreach (var property in GetType().GetProperties())
            {
                // プロパティ通知処理を行う。
                OnPropertyChanged(property.Name);
            }

            //ログ出力
            Log.TRACE(GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name,
                "END");
        }
    }
}
