/*
 * imm32.c: stand-in for imm32.dll (the Windows input method manager) as PhoneticTextBox calls it:
 * ImmGetContext, ImmGetCompositionString, ImmGetOpenStatus, ImmReleaseContext.
 * Linux has no IMM: there is no input context and the IME is closed, so the characters typed into
 * PhoneticTextBox take its own WM_CHAR path (converted and raised as the phonetic text).
 */
#include <stdint.h>

/* 入力コンテキストはない */
int ImmGetContext(intptr_t window)
{
	return 0;
}

/* 変換中の文字列はない */
int ImmGetCompositionString(int context, int index, void *buffer, int length)
{
	return 0;
}

/* IME は閉じている */
int ImmGetOpenStatus(int context)
{
	return 0;
}

int ImmReleaseContext(intptr_t window, int context)
{
	return 1;
}
