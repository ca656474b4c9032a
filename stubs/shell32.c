/*
 * Stand-in for the shell32 folder picker (SHBrowseForFolder, SHGetPathFromIDList,
 * SHGetSpecialFolderLocation, SHGetMalloc) and the user32 functions its callback uses
 * (FindWindowEx, SetWindowText, SendMessage, GetActiveWindow), which Mono on Linux does not
 * have. SHBrowseForFolderExpand.cs calls them through the <dllmap> lines in src/App.config.
 * It shows no dialog. It plays a user who picks the folder named by the environment variable
 * PELVODEX_BROWSE_FOLDER and presses OK: the picker's callback gets BFFM_INITIALIZED (its
 * BFFM_SETSELECTIONA selects the start folder and sends BFFM_SELCHANGED), then BFFM_SELCHANGED
 * for that folder. As in the shell, each selection change enables OK before the callback runs,
 * and the callback may disable it (BFFM_ENABLEOK); OK returns the folder written in the dialog's
 * edit box, or the selected folder when the box is empty. With OK disabled (or the variable
 * unset) the user can only cancel. An ID list here is a malloc'd path string; IMalloc frees it
 * with free().
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define BFFM_INITIALIZED    1
#define BFFM_SELCHANGED     2
#define BFFM_ENABLEOK       0x465
#define BFFM_SETSELECTIONA  0x466
#define TEXT_MAX            520

typedef int (*BFFCALLBACK)(void *hwnd, unsigned int msg, void *lParam, void *lpData);

typedef struct {
	void *hwndOwner;
	void *pidlRoot;
	char *pszDisplayName;
	const char *lpszTitle;
	unsigned int ulFlags;
	BFFCALLBACK lpfn;
	void *lParam;
	int iImage;
} BROWSEINFO;

/* The dialog (index 0) and its controls in the order of the new-style picker. */
static struct { const char *cls; char text[TEXT_MAX]; } wnd[] = {
	{ "#32770", "" }, { "Static", "" }, { "SHBrowseForFolder ShellNameSpace Control", "" },
	{ "Static", "" }, { "Edit", "" }, { "Button", "" }, { "Button", "" }, { "Button", "" },
};
#define NWND ((int)(sizeof wnd / sizeof wnd[0]))
static BROWSEINFO *current;
static int ok_enabled;
static char selected[TEXT_MAX];

static int wnd_index(void *h)
{
	int i;
	for (i = 0; i < NWND; i++)
		if (h == (void *)&wnd[i]) return i;
	return -1;
}

static void *pidl_from_path(const char *path)
{
	return strdup(path ? path : "");
}

/* The selection changed to path: tell the callback, then drop the ID list as the dialog does. */
static void select_path(const char *path)
{
	void *pidl;
	if (!current || !current->lpfn) return;
	snprintf(selected, TEXT_MAX, "%s", path);
	ok_enabled = 1;
	pidl = pidl_from_path(path);
	current->lpfn(&wnd[0], BFFM_SELCHANGED, pidl, current->lParam);
	free(pidl);
}

void *SHBrowseForFolder(BROWSEINFO *bi)
{
	const char *pick = getenv("PELVODEX_BROWSE_FOLDER");
	const char *name, *chosen;
	int i;
	for (i = 0; i < NWND; i++) wnd[i].text[0] = '\0';
	selected[0] = '\0';
	ok_enabled = 1;
	current = bi;
	if (bi->lpfn) bi->lpfn(&wnd[0], BFFM_INITIALIZED, NULL, bi->lParam);
	if (pick && *pick) select_path(pick);
	current = NULL;
	chosen = wnd[4].text[0] ? wnd[4].text : selected;
	if (!pick || !*pick || !ok_enabled || !chosen[0]) return NULL;
	if (bi->pszDisplayName) {
		name = strrchr(chosen, '/');
		snprintf(bi->pszDisplayName, 260, "%s", name && name[1] ? name + 1 : chosen);
	}
	return pidl_from_path(chosen);
}

/* TRUE (1) when the ID list names a file-system folder; the path fits MAX_PATH. */
int SHGetPathFromIDList(const char *pidl, char *path)
{
	if (!pidl || !path) return 0;
	strncpy(path, pidl, 259);
	path[259] = '\0';
	return path[0] != '\0';
}

/* Every special folder is a virtual root here (an empty path). */
int SHGetSpecialFolderLocation(void *hwnd, int csidl, void **ppidl)
{
	*ppidl = pidl_from_path("");
	return 0;
}

/* IMalloc: a COM object whose vtable starts with IUnknown; only one shared instance. */
typedef struct IMalloc IMalloc;
struct IMallocVtbl {
	long (*QueryInterface)(IMalloc *, const void *, void **);
	unsigned long (*AddRef)(IMalloc *);
	unsigned long (*Release)(IMalloc *);
	void *(*Alloc)(IMalloc *, size_t);
	void *(*Realloc)(IMalloc *, void *, size_t);
	void (*Free)(IMalloc *, void *);
};
struct IMalloc { const struct IMallocVtbl *vtbl; };

static long m_qi(IMalloc *m, const void *iid, void **out) { *out = m; return 0; }
static unsigned long m_addref(IMalloc *m) { return 1; }
static unsigned long m_release(IMalloc *m) { return 1; }
static void *m_alloc(IMalloc *m, size_t n) { return malloc(n); }
static void *m_realloc(IMalloc *m, void *p, size_t n) { return realloc(p, n); }
static void m_free(IMalloc *m, void *p) { free(p); }
static const struct IMallocVtbl malloc_vtbl = { m_qi, m_addref, m_release, m_alloc, m_realloc, m_free };
static IMalloc shell_malloc = { &malloc_vtbl };

int SHGetMalloc(IMalloc **ppMalloc)
{
	*ppMalloc = &shell_malloc;
	return 0;
}

void *GetActiveWindow(void)
{
	return NULL;
}

/* Finds the next control of the dialog after `after` whose class is cls (title ignored). */
void *FindWindowEx(void *parent, void *after, const char *cls, const char *title)
{
	int i = after ? wnd_index(after) + 1 : 1;
	if (parent != (void *)&wnd[0] || i <= 0) return NULL;
	for (; i < NWND; i++)
		if (!cls || strcasecmp(cls, wnd[i].cls) == 0) return &wnd[i];
	return NULL;
}

int SetWindowText(void *h, const char *text)
{
	int i = wnd_index(h);
	if (i < 0) return 0;
	strncpy(wnd[i].text, text ? text : "", TEXT_MAX - 1);
	wnd[i].text[TEXT_MAX - 1] = '\0';
	return 1;
}

/* The dialog understands BFFM_SETSELECTIONA with a path (wParam TRUE) and BFFM_ENABLEOK. */
void *SendMessage(void *h, unsigned int msg, void *wParam, void *lParam)
{
	if (h == (void *)&wnd[0] && msg == BFFM_SETSELECTIONA && wParam && lParam)
		select_path((const char *)lParam);
	if (h == (void *)&wnd[0] && msg == BFFM_ENABLEOK)
		ok_enabled = lParam != NULL;
	return NULL;
}
