/*
 * user32.c: stand-in for the user32.dll entry points the program reaches that Mono lacks
 * (the rest of user32.dll, e.g. SendMessage, stays with Mono):
 *  - GetScrollInfo / SetScrollInfo / PostMessage (PrintPreviewForm's wheel scrolling). A window's
 *    scroll bar is the scroll bar Mono's control draws itself (PrintPreviewControl's vbar/hbar),
 *    reached through Mono's embedding API. Moving it moves the view at once, so the WM_VSCROLL /
 *    WM_HSCROLL that Windows needs afterwards has nothing left to do.
 *  - ExitWindowsEx / LockWorkStation (PowerControl). They answer as the machine would, but only
 *    print the call (Win32StandInRecord, also used by ShellApplication.cs): this machine is never
 *    powered off, restarted, logged off or locked.
 */
#include <stdint.h>
#include <stdio.h>

#define SB_VERT 1
#define SIF_POS 0x0004

typedef struct {
	unsigned int cbSize;
	unsigned int fMask;
	int nMin;
	int nMax;
	unsigned int nPage;
	int nPos;
	int nTrackPos;
} SCROLLINFO;

/* Mono の埋め込み API (mono 本体が公開している) */
extern void *mono_threads_enter_gc_unsafe_region(void **stackdata);
extern void mono_threads_exit_gc_unsafe_region(void *cookie, void **stackdata);
extern void *mono_image_loaded(const char *name);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
extern void *mono_class_get_field_from_name(void *klass, const char *name);
extern void *mono_class_get_property_from_name(void *klass, const char *name);
extern void *mono_object_get_class(void *obj);
extern void *mono_object_unbox(void *obj);
extern void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
extern void mono_field_get_value(void *obj, void *field, void *value);
extern void *mono_property_get_value(void *prop, void *obj, void **params, void **exc);
extern void mono_property_set_value(void *prop, void *obj, void **params, void **exc);

/* 代わりに受けた呼び出しを表示する */
void Win32StandInRecord(const char *call)
{
	fprintf(stderr, "stand-in: %s, nothing done\n", call);
}

/* hwnd のコントロールのスクロールバー (なければ NULL) */
static void *scroll_bar(intptr_t hwnd, int bar)
{
	void *control = mono_class_from_name(mono_image_loaded("System.Windows.Forms"), "System.Windows.Forms", "Control");
	void *args[1] = { &hwnd };
	void *owner = mono_runtime_invoke(mono_class_get_method_from_name(control, "FromHandle", 1), NULL, args, NULL);
	void *field = (owner != NULL) ? mono_class_get_field_from_name(mono_object_get_class(owner), (bar == SB_VERT) ? "vbar" : "hbar") : NULL;
	void *scroll = NULL;
	if (field != NULL) {
		mono_field_get_value(owner, field, &scroll);
	}
	return scroll;
}

static int get_int(void *scroll, const char *name)
{
	void *prop = mono_class_get_property_from_name(mono_object_get_class(scroll), name);
	return *(int *)mono_object_unbox(mono_property_get_value(prop, scroll, NULL, NULL));
}

int GetScrollInfo(intptr_t hwnd, int bar, SCROLLINFO *info)
{
	void *stackdata;
	void *cookie = mono_threads_enter_gc_unsafe_region(&stackdata);
	void *scroll = scroll_bar(hwnd, bar);
	if ((scroll != NULL) && (info->fMask & SIF_POS)) {
		info->nPos = get_int(scroll, "Value");
	}
	mono_threads_exit_gc_unsafe_region(cookie, &stackdata);
	return scroll != NULL;
}

/* 位置を範囲 (Minimum ～ Maximum - LargeChange + 1) に収めて置き、置いた位置を返す */
int SetScrollInfo(intptr_t hwnd, int bar, SCROLLINFO *info, int redraw)
{
	void *stackdata;
	void *cookie = mono_threads_enter_gc_unsafe_region(&stackdata);
	void *scroll = scroll_bar(hwnd, bar);
	int pos = 0;
	if ((scroll != NULL) && (info->fMask & SIF_POS)) {
		int last = get_int(scroll, "Maximum") - get_int(scroll, "LargeChange") + 1;
		void *args[1] = { &pos };
		pos = (last < info->nPos) ? last : info->nPos;
		if (pos < get_int(scroll, "Minimum")) {
			pos = get_int(scroll, "Minimum");
		}
		mono_property_set_value(mono_class_get_property_from_name(mono_object_get_class(scroll), "Value"), scroll, args, NULL);
	}
	mono_threads_exit_gc_unsafe_region(cookie, &stackdata);
	return pos;
}

/* Mono のコントロールはスクロールバーが動いたときにビューも動かしているので、WM_VSCROLL / WM_HSCROLL ですることはない */
int PostMessage(intptr_t hwnd, unsigned int msg, intptr_t wparam, intptr_t lparam)
{
	return 1;
}

int ExitWindowsEx(unsigned int flags, int reason)
{
	char call[64];
	snprintf(call, sizeof(call), "ExitWindowsEx(%u, %d)", flags, reason);
	Win32StandInRecord(call);
	return 1;
}

int LockWorkStation(void)
{
	Win32StandInRecord("LockWorkStation()");
	return 1;
}
