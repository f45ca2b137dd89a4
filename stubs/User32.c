/*
 * Stand-in for Windows' User32.dll, which Linux lacks. It reaches only the Windows Forms windows
 * of this process, through Mono's embedding API and Mono's own window driver, and FindWindow finds
 * a form once it has been shown.
 */
#include <stdint.h>
#include <string.h>
#include <mono/metadata/debug-helpers.h>
#include <mono/metadata/image.h>
#include <mono/metadata/object.h>

#define SWF "System.Windows.Forms"

/* Finds a method in a loaded assembly by Mono's description of it. */
static MonoMethod *find_method(const char *image, const char *description)
{
	MonoMethodDesc *desc = mono_method_desc_new(description, 1);
	MonoMethod *method = mono_method_desc_search_in_image(desc, mono_image_loaded(image));
	mono_method_desc_free(desc);
	return method;
}

/* Calls a getter, through the object's own override where it has one. */
static MonoObject *get(MonoObject *obj, const char *image, const char *description)
{
	MonoMethod *method = find_method(image, description);
	if (obj)
		method = mono_object_get_virtual_method(obj, method);
	return mono_runtime_invoke(method, obj, NULL, NULL);
}

int FindWindow(const char *lpClassName, const char *lpWindowName)
{
	/* A process that has not loaded Windows Forms has no windows. */
	if (!mono_image_loaded(SWF))
		return 0;
	MonoObject *forms = get(NULL, SWF, "System.Windows.Forms.Application:get_OpenForms()");
	int count = *(int *)mono_object_unbox(get(forms, "mscorlib", "System.Collections.ReadOnlyCollectionBase:get_Count()"));
	MonoMethod *item = find_method(SWF, "System.Windows.Forms.FormCollection:get_Item(int)");
	for (int i = 0; i < count; i++)
	{
		void *args[] = { &i };
		MonoObject *form = mono_runtime_invoke(item, forms, args, NULL);
		char *text = mono_string_to_utf8((MonoString *)get(form, SWF, "System.Windows.Forms.Control:get_Text()"));
		int found = strcmp(text, lpWindowName) == 0;
		mono_free(text);
		if (found)
			return (int)*(intptr_t *)mono_object_unbox(get(form, SWF, "System.Windows.Forms.Control:get_Handle()"));
	}
	return 0;
}

int IsWindow(int hWnd)
{
	intptr_t handle = hWnd;
	void *args[] = { &handle };
	return mono_image_loaded(SWF) && mono_runtime_invoke(find_method(SWF, "System.Windows.Forms.Control:FromHandle(intptr)"), NULL, args, NULL) != NULL;
}

/* Delivers the message to the window's procedure synchronously and returns the Result it set. */
int SendMessage(int hWnd, int Msg, int wParam, void *lParam)
{
	intptr_t handle = hWnd, w = wParam, l = (intptr_t)lParam;
	void *args[] = { &handle, &Msg, &w, &l };
	MonoMethod *send = find_method(SWF, "System.Windows.Forms.XplatUI:SendMessage(intptr,System.Windows.Forms.Msg,intptr,intptr)");
	return (int)*(intptr_t *)mono_object_unbox(mono_runtime_invoke(send, NULL, args, NULL));
}
