namespace ShutDownTask {
  /// <summary>プログラム名やパスの定義</summary>
  public class CV {
    /// <summary>初期タスク名</summary>
    public const string DefaultTaskName = "ShutDownTask";
    /// <summary>統合コントロールプログラム名</summary>
    public const string ApplicationName = "ShutDownCon.exe";
    /// <summary>作成するタスクの説明</summary>
    public const string Comment = "ShutDownTaskの設定";
  }
}
