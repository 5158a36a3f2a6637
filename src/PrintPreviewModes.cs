// 印刷文字サイズのモード
internal enum FontMode
{
	ichinji,
}

// テキストページの配置
internal enum Alignment
{
	TopLeft,
}

// ツールボタンの表示モード
internal enum ToolbarMode
{
	TOOL_BUTTON_MODE_OFF,
	TOOL_BUTTON_MODE_ON,
}
